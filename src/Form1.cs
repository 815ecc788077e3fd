/*
 * Builds purchase-order sheets on a ReoGrid worksheet laid out in pages of 41 rows, filling rows
 * from reference lists loaded from Shift_JIS CSV files under ./setting. The constructor loads the
 * template into both an in-memory workbook and the visible grid, then binds the reference lists to
 * the editing tabs. A right-click on a data row puts an autocomplete list into the clicked cell,
 * and its selection handlers copy part or steel fields across the row and may drop a PDF-derived
 * image into that page's image area. Choosing a CSV file reads its rows into entities, then hands
 * off to the master and file readers, in that order.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Ghostscript.NET;
using Ghostscript.NET.Rasterizer;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.Events;

namespace PurchaseOrderCreater
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Path of the CSV chosen in the browse dialog; StartProcess opens whatever path is stored
        /// here.
        /// </summary>
        string sCadFileName = "";
        /// <summary>
        /// Replaced as a whole on each StartProcess run, so earlier rows are not kept.
        /// </summary>
        List<CsvEntity> listCsvEntity = new List<CsvEntity>();
        List<CsvBaseObj> listBaseObj = new List<CsvBaseObj>();
        /// <summary>
        /// Material list, shared by the material tab's grid and the parts grid's "Matrial" combo
        /// column; LoadData replaces the instance, so bindings made before that call would point at
        /// the old empty list.
        /// </summary>
        BindingList<CsvMateral> listCsvMateral = new BindingList<CsvMateral>();
        BindingList<CsvSteel> listCsvSteel = new BindingList<CsvSteel>();
        List<MasterObj> listMasterObj = new List<MasterObj>();
        /// <summary>
        /// Parts master, searched by Mark in the dropdown handlers and offered in the mark and
        /// part-name dropdowns.
        /// </summary>
        BindingList<CsvParts> listCsvParts = new BindingList<CsvParts>();
        BindingList<CsvPageParts> listCsvPageParts = new BindingList<CsvPageParts>();
        BindingList<CsvPageMateralType> listCsvPageMateralType = new BindingList<CsvPageMateralType>();
        /// <summary>
        /// Second copy of the template, kept apart from the visible control so the untouched first
        /// page can be read back as contentOfTemplae.
        /// </summary>
        IWorkbook workbook = ReoGridControl.CreateMemoryWorkbook();

        private Dictionary<string, string> mapSymble2Size = new Dictionary<string, string>();
        private Dictionary<int, List<CsvBaseObj>> mapRow2Base = new Dictionary<int, List<CsvBaseObj>>();
        /// <summary>
        /// Cell whose temporary dropdown body is removed on the next mouse-down; starts at row 0,
        /// column 0.
        /// </summary>
        CellPosition sSelectedCell = new CellPosition();

        /// <summary>
        /// Rows per page; page p (0-based) covers rows p*41 to p*41+40, and every row-to-page
        /// calculation here divides or takes the remainder by this value.
        /// </summary>
        int ROW_IN_ONEPAGE = 41;
        int totalpage = 1;

        /// <summary>
        /// ReoGrid address of the image slot picked when the image context menu was opened, such as
        /// "A27" or "F68".
        /// </summary>
        string sTargetCellOnSelected = "";
        bool checkAllPage;
        bool checkAllCompare;
        /// <summary>
        /// Rows A1:L41 of the memory workbook's first sheet, that is, one clean template page.
        /// </summary>
        PartialGrid contentOfTemplae;

        /// <summary>
        /// Control fields, assigned by InitializeComponent before any other constructor step
        /// touches them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.ComboBox comboBoxTatekata;
        private System.Windows.Forms.ComboBox comboBoxPaintName;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox comboBoxCate;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBoxPoCount;
        private System.Windows.Forms.Button buttonAllCompare;
        private System.Windows.Forms.CheckBox checkBoxPoJoint;
        private System.Windows.Forms.CheckBox checkBoxPoSizeino;
        private System.Windows.Forms.CheckBox checkBoxPomateral;
        private System.Windows.Forms.CheckBox checkBoxPoKoku;
        private System.Windows.Forms.CheckBox checkBoxPoPaint;
        private System.Windows.Forms.CheckBox checkBoxPoTatekata;
        private System.Windows.Forms.CheckBox checkboxPoShipto;
        private System.Windows.Forms.CheckBox checkBoxPoGroup;
        private System.Windows.Forms.CheckBox checkBoxPoCategory;
        private System.Windows.Forms.ComboBox comboBoxJobNo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboBoxShipto;
        private System.Windows.Forms.ComboBox comboBoxJobName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxPageNo;
        private System.Windows.Forms.ComboBox comboBoxShortName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox comboBoxMgrNo;
        private System.Windows.Forms.TextBox textBoxTanto;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBoxGroup;
        private System.Windows.Forms.ComboBox comboBoxPagePrefix;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxJobDetail;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button buttonAddPage;
        private System.Windows.Forms.DataGridView dataGridViewParts;
        private System.Windows.Forms.Button buttonBrowseFile;
        private System.Windows.Forms.TextBox textBoxFile;
        private System.Windows.Forms.Button buttonUpdate;
        private unvell.ReoGrid.ReoGridControl reoGridControl1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonCheckAllPage;
        private System.Windows.Forms.CheckBox checkBoxPaint;
        private System.Windows.Forms.CheckBox checkBoxTatekata;
        private System.Windows.Forms.CheckBox checkBoxShipTo;
        private System.Windows.Forms.CheckBox checkBoxGroup;
        private System.Windows.Forms.CheckBox checkBoxCategory;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.DataGridView dataGridViewSteel;
        private System.Windows.Forms.DataGridView dataGridViewMatrial;
        private System.Windows.Forms.Button buttonSaveMatrial;
        private System.Windows.Forms.Button buttonSaveParts;
        private System.Windows.Forms.Button buttonSaveSteel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.BindingSource csvMateralBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn size;
        private System.Windows.Forms.DataGridViewTextBoxColumn Weight;
        private System.Windows.Forms.DataGridViewTextBoxColumn PDF;
        private System.Windows.Forms.DataGridViewButtonColumn Actiton;
        private System.Windows.Forms.Button buttonSaveResult;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem DeleteImageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SelectPdfMenuItem;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.DataGridView dataGridViewMateralType;
        private System.Windows.Forms.DataGridView dataGridViewPartsName;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.Button buttonAllClear;
        private System.Windows.Forms.CheckBox checkBoxPoPartName;
        private System.Windows.Forms.CheckBox checkBoxPoLength;
        private System.Windows.Forms.CheckBox checkBoxGongQu;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem deleteThisPageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteThisPageToolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mark;
        private System.Windows.Forms.DataGridViewComboBoxColumn Matrial;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Length;
        private System.Windows.Forms.DataGridViewTextBoxColumn PartName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remarks;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMemo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxSizeRef;
        private System.Windows.Forms.Button buttonSizeRefence;
        private System.Windows.Forms.CheckBox checkBoxSizeRef;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Selected;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Button buttonDividOutput;
        private System.Windows.Forms.CheckBox checkBoxPageOrder;
        private System.Windows.Forms.ListBox listBoxPartNameOfPageOrder;
        private System.Windows.Forms.Button buttonAddPartNameToPageOrder;
        private System.Windows.Forms.TextBox textBoxPartNamePageOrder;
        private System.Windows.Forms.Button buttonSavePageOrder;
        private System.Windows.Forms.Button buttonDeletePageOrder;
        private System.Windows.Forms.Button buttonMoveDown;
        private System.Windows.Forms.Button buttonMoveUp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxKoku;

        public Form1()
        {
            // Must run first: InitGridControl and LoadData use the grid and grid-view controls it
            // creates.
            InitializeComponent();
            CreateFolder();


            // The template has to be in the workbook before contentOfTemplae is read from it
            // below.
            InitGridControl();
            LoadData();
            // Taken after the load so it holds the template's own first page; taken before
            // loading, it would copy an empty sheet.
            contentOfTemplae = this.workbook.Worksheets[0].GetPartialGrid("A1:L41");
        }
        /// <summary>
        /// Loads each reference CSV that exists and binds it to its grid. A missing file leaves the
        /// empty list from the field initializer bound, so every tab still gets a data source.
        /// Paths are relative, so they resolve against the process's current directory.
        /// </summary>
        private void LoadData()
        {
            // Setting these CsvHelper callbacks to null stops them throwing when a header or field
            // is absent; such properties just keep their default values.
            var config = new CsvConfiguration(new CultureInfo("ja-JP", false))
            {
                MissingFieldFound = null
                , HeaderValidated = null
            };

            if (System.IO.File.Exists("./setting/材質.csv"))
            {
                using (var reader = new StreamReader("./setting/材質.csv", Encoding.GetEncoding("SHIFT_JIS")))
                using (var csv = new CsvReader(reader, config))
                {
                    var records = csv.GetRecords<CsvMateral>().ToList();
                    // Replaces the field's list, so the bindings below must come after this point
                    // to see the loaded rows.
                    this.listCsvMateral = new BindingList<CsvMateral>(records);
                }
            }
            dataGridViewMatrial.DataSource = listCsvMateral;
            {
                // The combo column lists materials, while DataPropertyName ties each cell to the
                // "materal" property of the parts row it shows. Giving the combo its items before
                // the parts grid binds means parts rows have matching choices when they appear.
                DataGridViewComboBoxColumn cbc = (DataGridViewComboBoxColumn)dataGridViewParts.Columns["Matrial"];
                cbc.DataSource = listCsvMateral;
                cbc.DataPropertyName = "materal";
            }
            if (System.IO.File.Exists("./setting/鋼材.csv"))
            {
                using (var reader = new StreamReader("./setting/鋼材.csv", Encoding.GetEncoding("SHIFT_JIS")))
                using (var csv = new CsvReader(reader, config))
                {
                    var records = csv.GetRecords<CsvSteel>().ToList();
                    this.listCsvSteel = new BindingList<CsvSteel>(records);
                }
            }
            dataGridViewSteel.DataSource = listCsvSteel;
            if (System.IO.File.Exists("./setting/部品.csv"))
            {
                using (var reader = new StreamReader("./setting/部品.csv", Encoding.GetEncoding("SHIFT_JIS")))
                using (var csv = new CsvReader(reader, config))
                {
                    var records = csv.GetRecords<CsvParts>().ToList();
                    listCsvParts = new BindingList<CsvParts>(records);
                }
            }
            dataGridViewParts.DataSource = listCsvParts;

            // Two "same page" lists, one keyed by part name and one by material type, each edited
            // in its own grid.
            if (System.IO.File.Exists("./setting/同ページ(部位名).csv"))
            {
                using (var reader = new StreamReader("./setting/同ページ(部位名).csv", Encoding.GetEncoding("SHIFT_JIS")))
                using (var csv = new CsvReader(reader, config))
                {
                    var records = csv.GetRecords<CsvPageParts>().ToList();
                    listCsvPageParts = new BindingList<CsvPageParts>(records);
                }
            }
            dataGridViewPartsName.DataSource = listCsvPageParts;

            if (System.IO.File.Exists("./setting/同ページ(材種).csv"))
            {
                using (var reader = new StreamReader("./setting/同ページ(材種).csv", Encoding.GetEncoding("SHIFT_JIS")))
                using (var csv = new CsvReader(reader, config))
                {
                    var records = csv.GetRecords<CsvPageMateralType>().ToList();
                    listCsvPageMateralType = new BindingList<CsvPageMateralType>(records);
                }
            }
            dataGridViewMateralType.DataSource = listCsvPageMateralType;

            // Plain-text list, one entry per line, appended to whatever the list box already
            // holds.
            if (System.IO.File.Exists("./setting/ページ順番.txt"))
            {
                var aryPageOrder = File.ReadAllLines("./setting/ページ順番.txt");
                listBoxPartNameOfPageOrder.Items.AddRange(aryPageOrder);
            }

        }
        /// <summary>
        /// Loads the template into both the memory workbook and the visible control, then fixes the
        /// layout to a single 41-row page of 12 columns. It also hooks the mouse handler that
        /// drives the dropdowns and the image menu.
        /// </summary>
        private void InitGridControl()
        {
            this.workbook.Load("./template/template.xlsx");
            this.reoGridControl1.Load("./template/template.xlsx");

            unvell.ReoGrid.Worksheet sheet = this.reoGridControl1.CurrentWorksheet;
            // Widths in pixels for columns A to K; column L keeps the template's width.
            sheet.SetColumnsWidth(0, 1, 160);
            sheet.SetColumnsWidth(1, 1, 120);
            sheet.SetColumnsWidth(2, 1, 100);
            sheet.SetColumnsWidth(3, 1, 70);
            sheet.SetColumnsWidth(4, 1, 110);
            sheet.SetColumnsWidth(5, 1, 110);
            sheet.SetColumnsWidth(6, 1, 70);
            sheet.SetColumnsWidth(7, 1, 110);
            sheet.SetColumnsWidth(8, 1, 70);
            sheet.SetColumnsWidth(9, 1, 110);
            sheet.SetColumnsWidth(10, 1, 110);
            // Twelve columns, A to L, matching the A1:L41 range used for contentOfTemplae.
            sheet.ColumnCount = 12;
            sheet.RowCount = ROW_IN_ONEPAGE;
            // Turning this off makes ReoGrid evaluate formulas in every cell, not only those in
            // view, so totals outside the visible area stay current.
            this.reoGridControl1.SetSettings(
                            unvell.ReoGrid.WorkbookSettings.DelayEvaluateVisibleCellsOnly, false);
            sheet.CellMouseDown += sheet_CellMouseDown;
            sheet.SelectionRangeChanged += sheet_SelectionRangeChanged;
            // Weight cells in column I (index 8, where the handlers write weight) and column J
            // show one decimal place with no thousands separator.
            sheet.SetRangeDataFormat(
                "I12:J26",
                CellDataFormatFlag.Number,
                new NumberDataFormatter.NumberFormatArgs()
                {
                    UseSeparator = false,
                    DecimalPlaces = 1,
                });
            // Single cell J40, shown with two decimal places.
            sheet.SetRangeDataFormat(
                "J40:J40",
                CellDataFormatFlag.Number,
                new NumberDataFormatter.NumberFormatArgs()
                {
                    UseSeparator = false,
                    DecimalPlaces = 2,
                });

        }
        private void sheet_SelectionRangeChanged(object sender, RangeEventArgs args)
        {
        }
        /// <summary>
        /// Runs on every mouse-down in the sheet. It first removes the temporary body from the
        /// previously clicked cell, leaving image cells alone. On a right-click it installs the
        /// editor that fits the column and shows a context menu. Position within a page comes from
        /// row % 41: row 50 gives 9, row 67 gives 26.
        /// </summary>
        private void sheet_CellMouseDown(object sender, unvell.ReoGrid.Events.CellMouseEventArgs e)
        {
            try
            {
                var sheet = reoGridControl1.CurrentWorksheet;
                var cell = sheet.CreateAndGetCell(e.CellPosition);
                // Removing the old body keeps dropdown editors from piling up in cells already
                // left. Image bodies are skipped because they are the page pictures placed by
                // AddImage2Page.
                if (this.sSelectedCell != cell.Position)
                {
                    if (sheet.Cells[this.sSelectedCell.Row, this.sSelectedCell.Col].Body != null && !(sheet.Cells[this.sSelectedCell.Row, this.sSelectedCell.Col].Body is ImageCell))
                        sheet.Cells[this.sSelectedCell.Row, this.sSelectedCell.Col].Body = null;
                }
                this.sSelectedCell = cell.Position;
                if (e.Buttons == unvell.ReoGrid.Interaction.MouseButtons.Right)
                {
                    // Position of the row inside its page, 0 to 40.
                    int mod = (cell.Row % ROW_IN_ONEPAGE);
                    if (cell.Column == 0)
                    {
                        // Data rows run from CONST_ROW_OFFSET to 25 of each page; outside that
                        // band no dropdown is installed.
                        if (mod >= CONST_ROW_OFFSET && mod <= 25)
                        {
                            // Column A: part-mark list, whose selection fills the rest of the row
                            // from the parts master.
                            var list = new AutoCompeleteDropList(this.listCsvParts, true);
                            cell.Body = list;
                            list.SelectedItemChanged += Dropdown_MarkSelectedItemChanged;
                        }
                    }
                    else if (cell.Column == 1)
                    {
                        if (mod >= CONST_ROW_OFFSET && mod <= 25)
                        {
                            // Column B: plain list of material names; no handler is attached, so
                            // choosing one only sets the cell.
                            var list = new AutoCompeleteDropListMateral(this.listCsvMateral.Select(x => x.materal).ToList());
                            cell.Body = list;
                        }
                    }
                    else if (cell.Column == 2 || cell.Column == 3)
                    {
                        if (mod >= CONST_ROW_OFFSET && mod <= 25)
                        {
                            // Columns C and D share one size list, always placed in column C
                            // whichever of the two was clicked.
                            var list = new AutoCompeleteDropListSize(this.listCsvSteel);
                            sheet.Cells[cell.Row, 2].Body = list;
                            list.SelectedItemChanged += Dropdown_SelectedItemChanged;
                            // Points sSelectedCell at column C so the next click removes the list
                            // from the cell that actually holds it, not from D.
                            sSelectedCell.Col = 2;
                            sSelectedCell.Row = cell.Row;
                        }
                    }
                    else if (cell.Column == 7)
                    {
                        if (mod >= CONST_ROW_OFFSET && mod <= 25)
                        {
                            // Column H: part list built with false instead of true, and its
                            // selection writes the mark back into column A.
                            var list = new AutoCompeleteDropList(this.listCsvParts, false);
                            cell.Body = list;
                            list.SelectedItemChanged += Dropdown_PartSelectedItemChanged;
                        }
                    }
                    // Rows 26 to 38 of a page are the image area. Its left half (columns A to E)
                    // maps to slot A and its right half to slot F, both at the page's row offset +
                    // 27. Row 60 is on page 1, so (60/41)*41+27 = 68 gives "A68" or "F68". This is
                    // the same address AddImage2Page builds for page 2.
                    if (mod >= 26 && mod <= 38)
                    {
                        var tmpRow = (cell.Row / ROW_IN_ONEPAGE) * ROW_IN_ONEPAGE + 27;
                        if (cell.Column <= 4)
                        {
                            sTargetCellOnSelected = "A" + (tmpRow).ToString();
                        }
                        else
                        {
                            sTargetCellOnSelected = "F" + (tmpRow).ToString();
                        }
                        Point cp = System.Windows.Forms.Cursor.Position;
                        contextMenuStrip1.Show(cp);

                    }
                    else
                    {
                        Point cp = System.Windows.Forms.Cursor.Position;
                        contextMenuStrip2.Show(cp);
                    }

                }
            }
            catch { }

        }
        private void Dropdown_PartSelectedItemChanged(object sender, EventArgs e)
        {
            var listcell = (AutoCompeleteDropList)sender;
            unvell.ReoGrid.Worksheet sheet = reoGridControl1.CurrentWorksheet;
            if (listcell != null && listcell.SelectedItem != null && listcell.Cell.Column == 7)
            {
                if (listcell.SelectedItem != null)
                {
                    // The first match wins if several parts share a Mark; with no match, nothing
                    // in the row changes.
                    var selectPart = this.listCsvParts.FirstOrDefault(c => c.Mark == (listcell.SelectKey.ToString()));
                    if (selectPart != null)
                    {
                        sheet[listcell.Cell.Row, 0] = selectPart.Mark;
                        sheet[listcell.Cell.Row, 1] = selectPart.materal;
                        sheet[listcell.Cell.Row, 2] = selectPart.size;
                        sheet[listcell.Cell.Row, 4] = selectPart.length;
                        sheet[listcell.Cell.Row, 8] = selectPart.weight;
                        sheet[listcell.Cell.Row, 10] = selectPart.Remark;
                        sheet.GetRowHeight(listcell.Cell.Row);
                        // File.Exists returns false for a null or empty path, so parts without a
                        // PDF just skip the image step.
                        if (System.IO.File.Exists(selectPart.Pdf))
                        {
                            var image = Convert2Image(selectPart.Pdf);
                            if (image != null)
                            {
                                // One-based page for AddImage2Page: row 55 gives 55/41 + 1 = 2.
                                var page = listcell.Cell.Row / ROW_IN_ONEPAGE + 1;
                                AddImage2Page(page, image, sheet);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Column-A counterpart of the part-list handler. It matches on the same SelectKey but
        /// writes PartsName into column H instead of rewriting the mark. A selection whose text is
        /// empty is ignored before the lookup.
        /// </summary>
        private void Dropdown_MarkSelectedItemChanged(object sender, EventArgs e)
        {
            var listcell = (AutoCompeleteDropList)sender;
            unvell.ReoGrid.Worksheet sheet = reoGridControl1.CurrentWorksheet;
            if (listcell != null && listcell.SelectedItem != null && listcell.Cell.Column == 0)
            {
                if (listcell.SelectedItem != null && !string.IsNullOrEmpty(listcell.SelectedItem.ToString()))
                {
                    var selectPart = this.listCsvParts.FirstOrDefault(c => c.Mark == (listcell.SelectKey.ToString()));
                    if (selectPart != null)
                    {
                        sheet[listcell.Cell.Row, 1] = selectPart.materal;
                        sheet[listcell.Cell.Row, 2] = selectPart.size;
                        sheet[listcell.Cell.Row, 4] = selectPart.length;
                        sheet[listcell.Cell.Row, 7] = selectPart.PartsName;
                        sheet[listcell.Cell.Row, 8] = selectPart.weight;
                        sheet[listcell.Cell.Row, 10] = selectPart.Remark;
                        sheet.GetRowHeight(listcell.Cell.Row);

                        if (System.IO.File.Exists(selectPart.Pdf))
                        {
                            var image = Convert2Image(selectPart.Pdf);
                            if (image != null)
                            {
                                var page = listcell.Cell.Row / ROW_IN_ONEPAGE + 1;
                                AddImage2Page(page, image, sheet);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles picks from the size list. For column C or D it looks up the steel entry whose
        /// size equals the chosen text and writes that entry's weight into column I. It also places
        /// the entry's PDF image when that file exists. A column-A branch mirrors the mark handler
        /// but matches on SelectedItem text instead of SelectKey.
        /// </summary>
        private void Dropdown_SelectedItemChanged(object sender, EventArgs e)
        {
            var listcell = (AutoCompeleteDropListSize)sender;
            unvell.ReoGrid.Worksheet sheet = reoGridControl1.CurrentWorksheet;
            if (listcell != null && listcell.SelectedItem != null)
            {
                if (listcell.Cell.Column == 0)
                {
                    if (listcell.SelectedItem != null && !string.IsNullOrEmpty(listcell.SelectedItem.ToString()))
                    {
                        // Matching on the displayed item text means the text must equal a part's
                        // Mark exactly, case included.
                        var selectPart = this.listCsvParts.FirstOrDefault(c => c.Mark == (listcell.SelectedItem.ToString()));
                        if (selectPart != null)
                        {
                            sheet[listcell.Cell.Row, 1] = selectPart.materal;
                            sheet[listcell.Cell.Row, 2] = selectPart.size;
                            sheet[listcell.Cell.Row, 4] = selectPart.length;
                            sheet[listcell.Cell.Row, 7] = selectPart.PartsName;
                            sheet[listcell.Cell.Row, 8] = selectPart.weight;
                            sheet[listcell.Cell.Row, 10] = selectPart.Remark;
                            sheet.GetRowHeight(listcell.Cell.Row);

                            if (System.IO.File.Exists(selectPart.Pdf))
                            {
                                var image = Convert2Image(selectPart.Pdf);
                                if (image != null)
                                {
                                    var page = listcell.Cell.Row / ROW_IN_ONEPAGE + 1;
                                    AddImage2Page(page, image, sheet);
                                }
                            }

                        }
                    }
                }
                else if (listcell.Cell.Column == 2 || listcell.Cell.Column == 3)
                {
                    if (!string.IsNullOrEmpty(listcell.SelectedItem.ToString()))
                    {
                        string weight = "";
                        string sPdfFile = "";
                        // First steel entry with this exact size string; later duplicates are
                        // never reached.
                        var selectSteel = this.listCsvSteel.FirstOrDefault(c => c.size == (listcell.SelectedItem.ToString()));
                        if (selectSteel != null)
                        {
                            weight = selectSteel.weight;
                            sPdfFile = selectSteel.Pdf;
                        }
                        // An unknown size or a blank weight leaves the row untouched, and no image
                        // is added in that case either, because the image step sits inside this
                        // check.
                        if (!string.IsNullOrEmpty(weight))
                        {
                            sheet[listcell.Cell.Row, 8] = weight;
                            sheet.GetRowHeight(listcell.Cell.Row);
                            if (!string.IsNullOrEmpty(sPdfFile) && System.IO.File.Exists(sPdfFile))
                            {
                                var image = Convert2Image(sPdfFile);
                                if (image != null)
                                {
                                    var page = listcell.Cell.Row / ROW_IN_ONEPAGE + 1;
                                    AddImage2Page(page, image, sheet);
                                }
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Puts an image into the page's image area, whose two slots are A and F at row offset +
        /// 27. Slot A is filled first and slot F second; once both hold a body, the call returns
        /// and drops the image. Page is 1-based: page 2 gives offset 41, so the keys are "A68" and
        /// "F68".
        /// </summary>
        private void AddImage2Page(int page, Image image, Worksheet sheet)
        {
            // Offset of the page's first row; page 1 gives 0, so its slots are A27 and F27.
            var ofset = (page * ROW_IN_ONEPAGE) - ROW_IN_ONEPAGE;
            var key1 = "A" + (ofset + 27).ToString();
            var key2 = "F" + (ofset + 27).ToString();
            // Any body counts as taken, not only images; a leftover dropdown body in A would send
            // the image to F.
            if (sheet.Cells[key1].Body != null)
            {
                if (sheet.Cells[key2].Body == null)
                {
                    key1 = key2;
                }
                else
                {
                    return;
                }
            }
            // Zoom mode scales the picture to fit the cell while keeping its proportions.
            var newImage = new unvell.ReoGrid.CellTypes.ImageCell(image, ImageCellViewMode.Zoom);
            sheet[key1] = newImage;

        }
        /// <summary>
        /// Sum of the heights of the first 41 rows of the memory workbook's first sheet, which is
        /// the pixel height of one template page.
        /// </summary>
        private int GetImageLocation()
        {
            var Total = 0;
            for (int i = 0; i < ROW_IN_ONEPAGE; i++)
            {
                Total = Total + this.workbook.Worksheets[0].GetRowHeight(i);
            }
            return Total;
        }
        /// <summary>
        /// Lets the user choose the CSV to process; it stores the path both for display and for
        /// StartProcess. Cancelling the dialog changes nothing.
        /// </summary>
        private void buttonBrowseFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Select csv  File";
            openFileDialog.Filter = "Csv Files  (*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.textBoxFile.Text = openFileDialog.FileName;
                this.sCadFileName = openFileDialog.FileName;

                StartProcess();
            }
        }
        /// <summary>
        /// Reads the chosen CSV into listCsvEntity, clears listBaseObj, then runs the master read
        /// before the file read. Both run while the reader is still open, inside the using block. A
        /// path that cannot be opened throws from the StreamReader constructor, and nothing in this
        /// method catches it.
        /// </summary>
        private void StartProcess()
        {
            // Same lenient CsvHelper settings as LoadData, so rows missing columns still load with
            // default values.
            var config = new CsvConfiguration(new CultureInfo("ja-JP", false))
            {
                MissingFieldFound = null
                    ,
                HeaderValidated = null
            };

            using (var reader = new StreamReader(this.sCadFileName, Encoding.GetEncoding("Shift_JIS")))
            using (var csv = new CsvReader(reader, config))
            {
                // ToList reads the whole file here, before the reader is disposed; the lazy
                // GetRecords sequence alone cannot be enumerated after disposal.
                this.listCsvEntity = csv.GetRecords<CsvEntity>().ToList();
                // Cleared before the two readers below so objects from a previous file do not
                // remain.
                this.listBaseObj.Clear();

                this.ReadMasterCvsFile();

                this.ReadFromCsvFile();

            }
        }
    }
}
