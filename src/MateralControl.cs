using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PurchaseOrderCreater
{
    public class MateralControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private TextBox textBox1;
        private DataGridView dataGridViewMateral;

        public MateralControl()
        {
            InitializeComponent();
        }

        public MateralControl(List<String> list) : this()
        {
            DataTable dataTbl = new DataTable();
            dataTbl.Columns.Add("材質");
            foreach (String materal in list)
            {
                string[] row = { materal };
                dataTbl.Rows.Add(row);
            }

            this.dataGridViewMateral.DataSource = dataTbl;
        }

        public void SetEventHandler(EventHandler eventHandler)
        {
            this.dataGridViewMateral.DoubleClick += eventHandler;
        }

        public String GetSelectedItem()
        {
            return this.dataGridViewMateral.SelectedCells[0].Value.ToString();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            ((DataTable)dataGridViewMateral.DataSource).DefaultView.RowFilter = string.Format("材質 like '%{0}%'", Regex.Replace(textBox1.Text.Trim(), @"[\*%\[\]]", "[$0]").Replace("'", "''"));
            dataGridViewMateral.Refresh();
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
            this.dataGridViewMateral = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMateral)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
| System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(3, 3);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(194, 25);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // dataGridViewMateral
            // 
            this.dataGridViewMateral.AllowUserToAddRows = false;
            this.dataGridViewMateral.AllowUserToDeleteRows = false;
            this.dataGridViewMateral.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
| System.Windows.Forms.AnchorStyles.Left)
| System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewMateral.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewMateral.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMateral.Location = new System.Drawing.Point(3, 32);
            this.dataGridViewMateral.MultiSelect = false;
            this.dataGridViewMateral.Name = "dataGridViewMateral";
            this.dataGridViewMateral.ReadOnly = true;
            this.dataGridViewMateral.RowHeadersVisible = false;
            this.dataGridViewMateral.RowTemplate.Height = 21;
            this.dataGridViewMateral.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewMateral.Size = new System.Drawing.Size(194, 215);
            this.dataGridViewMateral.TabIndex = 1;
            // 
            // MateralControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridViewMateral);
            this.Controls.Add(this.textBox1);
            this.Name = "MateralControl";
            this.Size = new System.Drawing.Size(200, 250);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMateral)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
