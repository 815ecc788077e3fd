using System;
using System.Collections.Concurrent;
using System.Data;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PurchaseOrderCreater
{
    public class DataSizeControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private TextBox textBox1;
        private DataGridView dataGridViewParts;
        public EventHandler DataGridViewParts_DoubleClick;
        public DataSizeControl()
        {
            InitializeComponent();
        }

        public DataSizeControl(BindingList<CsvSteel> list) : this()
        {
            DataTable dataTbl = new DataTable();
            dataTbl.Columns.Add("サイズ");
            dataTbl.Columns.Add("単重");
            foreach (CsvSteel ent in list)
            {
                string[] row = { ent.size,ent.weight };
                dataTbl.Rows.Add(row);
            }

            this.dataGridViewParts.DataSource = dataTbl;
            this.dataGridViewParts.DoubleClick += DataGridViewParts_DoubleClick;
        }
        
        public void SetEventHandler(EventHandler eventHandler)
        {
            this.dataGridViewParts.DoubleClick += eventHandler;
        }

        public void SetData(BindingList<CsvParts> list)
        {

        }

        public String GetSelectedItem()
        {
            return this.dataGridViewParts.SelectedCells[0].OwningRow.Cells[0].Value.ToString();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            ((DataTable)dataGridViewParts.DataSource).DefaultView.RowFilter = string.Format("サイズ like '%{0}%'", Regex.Replace(textBox1.Text.Trim(), @"[\*%\[\]]", "[$0]").Replace("'", "''"));
            dataGridViewParts.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.dataGridViewParts = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParts)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
| System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(3, 3);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(463, 25);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // dataGridViewParts
            // 
            this.dataGridViewParts.AllowUserToAddRows = false;
            this.dataGridViewParts.AllowUserToDeleteRows = false;
            this.dataGridViewParts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
| System.Windows.Forms.AnchorStyles.Left)
| System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewParts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewParts.Location = new System.Drawing.Point(4, 48);
            this.dataGridViewParts.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridViewParts.MultiSelect = false;
            this.dataGridViewParts.Name = "dataGridViewParts";
            this.dataGridViewParts.ReadOnly = true;
            this.dataGridViewParts.RowHeadersVisible = false;
            this.dataGridViewParts.RowHeadersWidth = 62;
            this.dataGridViewParts.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewParts.RowTemplate.Height = 21;
            this.dataGridViewParts.Size = new System.Drawing.Size(462, 547);
            this.dataGridViewParts.TabIndex = 9;
            // 
            // DataSizeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridViewParts);
            this.Controls.Add(this.textBox1);
            this.Name = "DataMarkControl";
            this.Size = new System.Drawing.Size(470, 599);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
