/*
 * A user control that puts a search box above a read-only, single-select grid of steel sizes and
 * unit weights, built from CsvSteel rows in a DataTable. Typing filters the rows by substring on
 * サイズ alone. A double-click handler passed through SetEventHandler lets the caller read the chosen
 * size with GetSelectedItem.
 */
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
        private DataGridView dataGridViewSize;
        /// <summary>
        /// Holds its initial value when the constructor subscribes it, so handlers must be attached
        /// with SetEventHandler.
        /// </summary>
        public EventHandler DataGridViewSize_DoubleClick;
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
                // Pdf is not carried into the table.
                string[] row = { ent.size,ent.weight };
                dataTbl.Rows.Add(row);
            }

            this.dataGridViewSize.DataSource = dataTbl;
            this.dataGridViewSize.DoubleClick += DataGridViewSize_DoubleClick;
        }
        
        public void SetEventHandler(EventHandler eventHandler)
        {
            this.dataGridViewSize.DoubleClick += eventHandler;
        }

        public void SetData(BindingList<CsvParts> list)
        {

        }

        /// <summary>
        /// Returns only the サイズ value of the first selected cell's row. Because SelectedCells[0] is
        /// indexed directly, a selection must exist.
        /// </summary>
        public String GetSelectedItem()
        {
            return this.dataGridViewSize.SelectedCells[0].OwningRow.Cells[0].Value.ToString();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            ((DataTable)dataGridViewSize.DataSource).DefaultView.RowFilter = string.Format("サイズ like '%{0}%'", Regex.Replace(textBox1.Text.Trim(), @"[\*%\[\]]", "[$0]").Replace("'", "''"));
            dataGridViewSize.Refresh();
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
            this.dataGridViewSize = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSize)).BeginInit();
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
            // dataGridViewSize
            // 
            this.dataGridViewSize.AllowUserToAddRows = false;
            this.dataGridViewSize.AllowUserToDeleteRows = false;
            this.dataGridViewSize.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
| System.Windows.Forms.AnchorStyles.Left)
| System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewSize.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSize.Location = new System.Drawing.Point(4, 48);
            this.dataGridViewSize.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridViewSize.MultiSelect = false;
            this.dataGridViewSize.Name = "dataGridViewSize";
            this.dataGridViewSize.ReadOnly = true;
            this.dataGridViewSize.RowHeadersVisible = false;
            this.dataGridViewSize.RowHeadersWidth = 62;
            this.dataGridViewSize.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewSize.RowTemplate.Height = 21;
            this.dataGridViewSize.Size = new System.Drawing.Size(462, 547);
            this.dataGridViewSize.TabIndex = 9;
            // 
            // DataSizeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridViewSize);
            this.Controls.Add(this.textBox1);
            this.Name = "DataSizeControl";
            this.Size = new System.Drawing.Size(470, 599);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
