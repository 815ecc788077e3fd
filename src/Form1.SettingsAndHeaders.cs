/*
 * Keeps the form's settings and dropdown histories between runs, writes the master order list to a
 * CSV file, fills header cells on each page of the ReoGrid sheet, and saves the editable grids to
 * CSV. The load handler restores checkboxes and field text from an XML file and then refills each
 * combo box from its own text file. The closed handler writes them back, first adding each combo
 * box's current text to its item list so that the history grows. The header writers find each
 * page's first sheet row from the 1-based page number and ROW_IN_ONEPAGE, then write to fixed row
 * and column offsets from that row.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Ghostscript.NET;
using Ghostscript.NET.Rasterizer;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection.Emit;
using System.Text;
using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.Graphics;
using static System.Net.Mime.MediaTypeNames;
using System.Runtime.Remoting.Messaging;
using unvell.ReoGrid.IO;
using unvell.ReoGrid.Events;

namespace PurchaseOrderCreater
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// If sCadFileName is blank, listMasterObj is rebuilt from the master file read and the
        /// data of every page; otherwise it is written exactly as it stands. Writing only happens
        /// when the list has entries, and an existing master file is copied to a timestamped backup
        /// first.
        /// </summary>
        public void SaveMasterCsvFile()
        {
            if (string.IsNullOrWhiteSpace(sCadFileName))
            {
                // Clearing first stops entries from an earlier call being written a second time.
                listMasterObj.Clear();
                ReadMasterCvsFile();
                // Pages are numbered from 1 to totalpage inclusive, so a totalpage of 0 adds
                // nothing.
                for (int k = 1; k <= totalpage; k++)
                {
                    var pagelist = CopyPageDataToMaster(k);
                    listMasterObj.AddRange(pagelist);
                }
            }
            // An empty list writes nothing and makes no backup, so the existing master file is
            // left untouched.
            if (listMasterObj.Count > 0)
            {
                if (File.Exists("./MasterFile/注文済一覧表.csv"))
                {
                    // The timestamp has 14 digits, from year down to second. File.Copy is called
                    // without overwrite, so two saves in the same second would make it throw an
                    // IOException because the backup name already exists.
                    var sTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                    string sFileName1 = "./MasterFile/注文済一覧表(" + sTime + ").csv";
                    File.Copy("./MasterFile/注文済一覧表.csv", sFileName1);
                }
                // The StreamWriter is opened with append set to false, so the master file is
                // replaced. The last CsvWriter argument is leaveOpen=false, so disposing the
                // writer also closes the stream and flushes the Shift_JIS output.
                using (var writer = new CsvWriter(new StreamWriter("./MasterFile/注文済一覧表.csv", false, Encoding.GetEncoding("SHIFT_JIS")), new CultureInfo("ja-JP", false), false))
                {
                    // WriteRecords writes a header row taken from the record type's members,
                    // followed by one row for each object in the list.
                    writer.WriteRecords(listMasterObj);
                }
            }

        }

        /// <summary>
        /// Settings are restored when the form loads, so the saved checkboxes, field text and
        /// dropdown histories are in place before the user edits anything.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            LoadSettting();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Saving happens after close, so whatever the controls show at that moment becomes the
        /// default for the next start.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            SaveSetting();
        }

        /// <summary>
        /// Each combo box is handled the same way: its current text is added to its items if it is
        /// missing, then stored in the config. Checkbox states are stored as strings, the config
        /// goes to default.xml, and each item list goes to its own text file with one entry per
        /// line, which LoadSettting reads back.
        /// </summary>
        public void SaveSetting()
        {
            Configuration config = new Configuration();

            // An empty text is added as an item too when the list has none, and it then becomes a
            // blank line in the history file.
            if (!comboBoxPagePrefix.Items.Contains(comboBoxPagePrefix.Text))
            {
                comboBoxPagePrefix.Items.Add(comboBoxPagePrefix.Text);
            }
            config.PagePerfix = comboBoxPagePrefix.Text;
            if (!comboBoxShipto.Items.Contains(comboBoxShipto.Text))
            {
                comboBoxShipto.Items.Add(comboBoxShipto.Text);
            }
            config.ShipTo = comboBoxShipto.Text;
            if (!comboBoxShortName.Items.Contains(comboBoxShortName.Text))
            {
                comboBoxShortName.Items.Add(comboBoxShortName.Text);
            }
            config.ShortName = comboBoxShortName.Text;

            if (!comboBoxPaintName.Items.Contains(comboBoxPaintName.Text))
            {
                comboBoxPaintName.Items.Add(comboBoxPaintName.Text);
            }
            config.PaintName = comboBoxPaintName.Text;
            if (!comboBoxCate.Items.Contains(comboBoxCate.Text))
            {
                comboBoxCate.Items.Add(comboBoxCate.Text);
            }

            config.Category = comboBoxCate.Text;

            if (!comboBoxMgrNo.Items.Contains(comboBoxMgrNo.Text))
            {
                comboBoxMgrNo.Items.Add(comboBoxMgrNo.Text);
            }
            config.MgrNo = comboBoxMgrNo.Text;
            if (!comboBoxJobNo.Items.Contains(comboBoxJobNo.Text))
            {
                comboBoxJobNo.Items.Add(comboBoxJobNo.Text);
            }
            config.JobNo = comboBoxJobNo.Text;

            if (!comboBoxKoku.Items.Contains(comboBoxKoku.Text))
            {
                comboBoxKoku.Items.Add(comboBoxKoku.Text);
            }
            config.Koku = comboBoxKoku.Text;
            if (!comboBoxJobName.Items.Contains(comboBoxJobName.Text))
            {
                comboBoxJobName.Items.Add(comboBoxJobName.Text);
            }

            config.JobName = comboBoxJobName.Text;

            if (!comboBoxJobDetail.Items.Contains(comboBoxJobDetail.Text))
            {
                comboBoxJobDetail.Items.Add(comboBoxJobDetail.Text);
            }
            config.JobDetail = comboBoxJobDetail.Text;
            if (!comboBoxTatekata.Items.Contains(comboBoxTatekata.Text))
            {
                comboBoxTatekata.Items.Add(comboBoxTatekata.Text);
            }
            config.tatekata = comboBoxTatekata.Text;
            // bool.ToString gives "True" or "False", and LoadSettting reads both forms back with
            // bool.Parse.
            config.checkBoxGroup = checkBoxGroup.Checked.ToString();
            config.checkBoxShipTo = checkBoxShipTo.Checked.ToString();
            config.checkBoxTatekata = checkBoxTatekata.Checked.ToString();
            config.checkBoxPaint = checkBoxPaint.Checked.ToString();
            config.checkBoxCategory = checkBoxCategory.Checked.ToString();
            config.checkBoxSizeRef = checkBoxSizeRef.Checked.ToString();
            config.checkBoxGongqu = checkBoxGongQu.Checked.ToString();
            config.checkBoxPoCategory = checkBoxPoCategory.Checked.ToString();
            config.checkBoxPoGroup = checkBoxPoGroup.Checked.ToString();
            config.checkboxPoShipto = checkboxPoShipto.Checked.ToString();
            config.checkBoxPoTatekata = checkBoxPoTatekata.Checked.ToString();
            config.checkBoxPoPaint = checkBoxPoPaint.Checked.ToString();
            config.checkBoxPoSizeino = checkBoxPoSizeino.Checked.ToString();
            config.checkBoxPoKoku = checkBoxPoKoku.Checked.ToString();
            config.checkBoxPomateral = checkBoxPomateral.Checked.ToString();
            config.checkBoxPoJoint = checkBoxPoJoint.Checked.ToString();
            config.checkBoxPoCount = checkBoxPoCount.Checked.ToString();
            config.checkBoxPoLength = checkBoxPoLength.Checked.ToString();
            config.checkBoxPoPartName = checkBoxPoPartName.Checked.ToString();
            config.Tantao = textBoxTanto.Text;
            config.PageNo = textBoxPageNo.Text;
            config.Group = textBoxGroup.Text;

            config.Save("./setting/default.xml");

            // WriteAllLines replaces each history file. It throws if the setting folder is
            // missing, which CreateFolder guards against. Cast<string> throws InvalidCastException
            // if any item is not a string.
            File.WriteAllLines("./setting/ページ番号.txt", comboBoxPagePrefix.Items.Cast<string>().ToArray());
            File.WriteAllLines("./setting/略称.txt", comboBoxShortName.Items.Cast<string>().ToArray());
            File.WriteAllLines("./setting/整理番号.txt", comboBoxMgrNo.Items.Cast<string>().ToArray());
            File.WriteAllLines("./setting/塗装名.txt", comboBoxPaintName.Items.Cast<string>().ToArray());
            File.WriteAllLines("./setting/出荷先.txt", comboBoxShipto.Items.Cast<string>().ToArray());
            File.WriteAllLines("./setting/分類.txt", comboBoxCate.Items.Cast<string>().ToArray());
            File.WriteAllLines("./setting/建方.txt", comboBoxTatekata.Items.Cast<string>().ToArray());
            File.WriteAllLines("./setting/工事番号.txt", comboBoxJobNo.Items.Cast<string>().ToArray());
            File.WriteAllLines("./setting/工事名.txt", comboBoxJobName.Items.Cast<string>().ToArray());
            File.WriteAllLines("./setting/工事内容.txt", comboBoxJobDetail.Items.Cast<string>().ToArray());
            File.WriteAllLines("./setting/工区.txt", comboBoxKoku.Items.Cast<string>().ToArray());

        }

        /// <summary>
        /// Field text and checkboxes come from default.xml first, then each combo box's item list
        /// is replaced from its text file. Any file that is missing leaves that part of the form as
        /// it was.
        /// </summary>
        public void LoadSettting()
        {
            Configuration config = null;

            // checkBoxPageOrder is not saved in the config, so it is switched on at every start.
            checkBoxPageOrder.Checked = true;

            if (File.Exists("./setting/default.xml"))
            {
                // bool.Parse accepts only true or false, in any letter case. A null or any other
                // text throws, which stops the rest of the load.
                config = Configuration.Load("./setting/default.xml");
                checkBoxGroup.Checked = bool.Parse(config.checkBoxGroup);
                checkBoxShipTo.Checked = bool.Parse(config.checkBoxShipTo);
                checkBoxTatekata.Checked = bool.Parse(config.checkBoxTatekata);
                checkBoxPaint.Checked = bool.Parse(config.checkBoxPaint);
                checkBoxCategory.Checked = bool.Parse(config.checkBoxCategory);
                checkBoxSizeRef.Checked = bool.Parse(config.checkBoxSizeRef);
                checkBoxGongQu.Checked = bool.Parse(config.checkBoxGongqu);
                checkBoxPoCategory.Checked = bool.Parse(config.checkBoxPoCategory);
                checkBoxPoGroup.Checked = bool.Parse(config.checkBoxPoGroup);
                checkboxPoShipto.Checked = bool.Parse(config.checkboxPoShipto);
                checkBoxPoTatekata.Checked = bool.Parse(config.checkBoxPoTatekata);
                checkBoxPoPaint.Checked = bool.Parse(config.checkBoxPoPaint);
                checkBoxPoSizeino.Checked = bool.Parse(config.checkBoxPoSizeino);
                checkBoxPoKoku.Checked = bool.Parse(config.checkBoxPoKoku);
                checkBoxPomateral.Checked = bool.Parse(config.checkBoxPomateral);
                checkBoxPoJoint.Checked = bool.Parse(config.checkBoxPoJoint);
                checkBoxPoPartName.Checked = bool.Parse(config.checkBoxPoPartName);
                checkBoxPoLength.Checked = bool.Parse(config.checkBoxPoLength);
                checkBoxPoCount.Checked = bool.Parse(config.checkBoxPoCount);
                textBoxTanto.Text = config.Tantao;
                textBoxGroup.Text = config.Group;
                textBoxPageNo.Text = config.PageNo;
                comboBoxPagePrefix.Text = config.PagePerfix;
                comboBoxShortName.Text = config.ShortName;
                comboBoxMgrNo.Text = config.MgrNo;
                comboBoxPaintName.Text = config.PaintName;
                comboBoxShipto.Text = config.ShipTo;

                comboBoxCate.Text = config.Category;

                comboBoxTatekata.Text = config.tatekata;
                comboBoxJobDetail.Text = config.JobDetail;
                comboBoxJobName.Text = config.JobName;
                comboBoxJobNo.Text = config.JobNo;
                comboBoxKoku.Text = config.Koku;

            }

            // A history file's lines replace the list completely rather than being merged with the
            // items already there, so the file saved by SaveSetting becomes the whole dropdown
            // list.
            if (File.Exists("./setting/ページ番号.txt"))
            {
                comboBoxPagePrefix.Items.Clear();
                comboBoxPagePrefix.Items.AddRange(File.ReadAllLines("./setting/ページ番号.txt"));
            }
            if (File.Exists("./setting/略称.txt"))
            {
                comboBoxShortName.Items.Clear();
                comboBoxShortName.Items.AddRange(File.ReadAllLines("./setting/略称.txt"));
            }
            if (File.Exists("./setting/整理番号.txt"))
            {
                comboBoxMgrNo.Items.Clear();
                comboBoxMgrNo.Items.AddRange(File.ReadAllLines("./setting/整理番号.txt"));
            }
            if (File.Exists("./setting/塗装名.txt"))
            {
                comboBoxPaintName.Items.Clear();
                comboBoxPaintName.Items.AddRange(File.ReadAllLines("./setting/塗装名.txt"));
            }
            if (File.Exists("./setting/出荷先.txt"))
            {
                comboBoxShipto.Items.Clear();
                comboBoxShipto.Items.AddRange(File.ReadAllLines("./setting/出荷先.txt"));
            }
            if (File.Exists("./setting/分類.txt"))
            {
                comboBoxCate.Items.Clear();
                comboBoxCate.Items.AddRange(File.ReadAllLines("./setting/分類.txt"));
            }
            if (File.Exists("./setting/建方.txt"))
            {
                comboBoxTatekata.Items.Clear();
                comboBoxTatekata.Items.AddRange(File.ReadAllLines("./setting/建方.txt"));
            }
            if (File.Exists("./setting/工事番号.txt"))
            {
                comboBoxJobNo.Items.Clear();
                comboBoxJobNo.Items.AddRange(File.ReadAllLines("./setting/工事番号.txt"));
            }
            if (File.Exists("./setting/工区.txt"))
            {
                comboBoxKoku.Items.Clear();
                comboBoxKoku.Items.AddRange(File.ReadAllLines("./setting/工区.txt"));
            }

            if (File.Exists("./setting/工事名.txt"))
            {
                comboBoxJobName.Items.Clear();
                comboBoxJobName.Items.AddRange(File.ReadAllLines("./setting/工事名.txt"));
            }
            if (File.Exists("./setting/工事内容.txt"))
            {
                comboBoxJobDetail.Items.Clear();
                comboBoxJobDetail.Items.AddRange(File.ReadAllLines("./setting/工事内容.txt"));
            }
        }


        /// <summary>
        /// Makes the Output, setting and MasterFile folders under the current directory. The "./"
        /// paths used elsewhere resolve against that same directory, so these are the folders they
        /// read from and write to.
        /// </summary>
        public void CreateFolder()
        {
            string dir1, dir2;
            dir1 = Environment.CurrentDirectory;
            dir2 = Path.Combine(dir1, "Output");
            if (!Directory.Exists(dir2))
            {
                Directory.CreateDirectory(dir2);
            }
            dir2 = Path.Combine(dir1, "setting");
            if (!Directory.Exists(dir2))
            {
                Directory.CreateDirectory(dir2);
            }

            dir2= Path.Combine(dir1, "MasterFile");
            if (!Directory.Exists(dir2))
            {
                Directory.CreateDirectory(dir2);
            }

        }

        /// <summary>
        /// Writes one page's header from an OutputObj. PageNoPrefix, page number, sizeRef,
        /// shortName, JobName, JobNo, releaseDate and Tantao are copied directly. MgrNo, Koku,
        /// takekata, shipto, paintName, Group and Category fall back to the matching form control
        /// when the item's value is null or empty. JobDetail always comes from the form.
        /// </summary>
        private void UpdateHeader(int page, OutputObj item, int outputPageNo)
        {
            var sheet = this.reoGridControl1.CurrentWorksheet;
            // Pages are 1-based and sheet indexes are 0-based. Page 1 starts at row 0 and page 3
            // starts at row 2 × ROW_IN_ONEPAGE. Every cell below is an offset from that row, for
            // example page number at (+2, 10).
            int templatePage = page * ROW_IN_ONEPAGE - ROW_IN_ONEPAGE;

            sheet[templatePage + 2, 9] = item.PageNoPrefix;
            sheet[templatePage + 2, 10] = outputPageNo;
            sheet[templatePage + 3, 8] = item.sizeRef;
            sheet[templatePage + 3, 2] = item.shortName;
            sheet[templatePage + 3, 3] = item.JobName;
            sheet[templatePage + 4, 0] = item.JobNo;

            // A value set on the item wins. An empty one means the page uses what is currently in
            // the form.
            if (string.IsNullOrEmpty(item.sMgrNo))
            {
                sheet[templatePage + 4, 8] = comboBoxMgrNo.Text;
            }
            else
            {
                sheet[templatePage + 4, 8] = item.sMgrNo;
            }
            if (string.IsNullOrEmpty(item.Koku))
            {
                sheet[templatePage + 4, 4] = comboBoxKoku.Text;
            }
            else
            {
                sheet[templatePage + 4, 4] = item.Koku;
            }
            // The release date goes to row +6, column 0, next to the ship-to cell at (+6, 4).
            sheet[templatePage + 6, 0] = item.releaseDate;

            if (string.IsNullOrEmpty(item.takekata))
            {
                sheet[templatePage + 5, 4] = comboBoxTatekata.Text;
            }
            else
            {
                sheet[templatePage + 5, 4] = item.takekata;
            }

            if (string.IsNullOrEmpty(item.shipto))
            {
                sheet[templatePage + 6, 4] = comboBoxShipto.Text;
            }
            else
            {
                sheet[templatePage + 6, 4] = item.shipto;

            }

            sheet[templatePage + 6, 10] = item.Tantao;
            if (string.IsNullOrEmpty(item.paintName))
            {
                sheet[templatePage + 7, 4] = comboBoxPaintName.Text;
            }
            else
            {
                sheet[templatePage + 7, 4] = item.paintName;
            }
            if (string.IsNullOrEmpty(item.Group))
            {
                sheet[templatePage + 8, 0] = textBoxGroup.Text;
            }
            else
            {
                sheet[templatePage + 8, 0] = item.Group;
            }

            if(string.IsNullOrEmpty(item.Category))
            {
                sheet[templatePage + 8, 4] = comboBoxCate.Text;
            }
            else
            {
                sheet[templatePage + 8, 4] = item.Category;
            }

            // JobDetail is not taken from the item, so every page gets the form's current text
            // here.
            sheet[templatePage + 8, 7] = comboBoxJobDetail.Text;

        }

        /// <summary>
        /// Rewrites only the page number cell (+2, 10), the same cell both UpdateHeader overloads
        /// write, and leaves the rest of the header unchanged.
        /// </summary>
        private void UpdatePageNo(int page, int outputPageNo)
        {

            var sheet = this.reoGridControl1.CurrentWorksheet;
            int templatePage = page * ROW_IN_ONEPAGE - ROW_IN_ONEPAGE;
            sheet[templatePage + 2, 10] = outputPageNo;

        }

        /// <summary>
        /// Fills the header from the form controls alone. It does not write sizeRef (+3, 8) or
        /// releaseDate (+6, 0), so those cells keep whatever they held.
        /// </summary>
        private void UpdateHeader(int page, int outputPageNo)
        {

            var sheet = this.reoGridControl1.CurrentWorksheet;
            int templatePage = page * ROW_IN_ONEPAGE - ROW_IN_ONEPAGE;

            sheet[templatePage + 2, 9] = comboBoxPagePrefix.Text;
            sheet[templatePage + 2, 10] = outputPageNo;
            sheet[templatePage + 3, 2] = comboBoxShortName.Text;
            sheet[templatePage + 3, 3] = comboBoxJobName.Text;
            sheet[templatePage + 4, 0] = comboBoxJobNo.Text;
            sheet[templatePage + 4, 8] = comboBoxMgrNo.Text;
            sheet[templatePage + 4, 4] = comboBoxKoku.Text;
            sheet[templatePage + 5, 4] = comboBoxTatekata.Text;
            sheet[templatePage + 6, 4] = comboBoxShipto.Text;
            sheet[templatePage + 6, 10] = textBoxTanto.Text;
            sheet[templatePage + 7, 4] = comboBoxPaintName.Text;
            sheet[templatePage + 8, 0] = textBoxGroup.Text;
            sheet[templatePage + 8, 4] = comboBoxCate.Text;
            sheet[templatePage + 8, 7] = comboBoxJobDetail.Text;

        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            UpdateAllPageHeader();
        }

        /// <summary>
        /// Renumbers and refills every page header in order. Numbering starts at textBoxPageNo and
        /// goes up by one for each page; for example, a start of 5 with totalpage 3 gives pages 1,
        /// 2 and 3 the numbers 5, 6 and 7.
        /// </summary>
        private void UpdateAllPageHeader()
        {
            int pageNo = 1;
            if (this.textBoxPageNo.Text != "")
            {
                // Text that is not a number falls back to 1. Negative or zero values parse and are
                // used as they are.
                pageNo = int.TryParse(this.textBoxPageNo.Text, out int start) ? start : 1;
            }

            for (int j = 1; j <= totalpage; j++)
            {
                UpdateHeader(j, pageNo++);
            }
        }


        /// <summary>
        /// Uses the same start number rule as UpdateAllPageHeader but changes only the page number
        /// cells.
        /// </summary>
        private void UpdateAllPageNo()
        {
            int pageNo = 1;
            if (this.textBoxPageNo.Text != "")
            {
                pageNo = int.TryParse(this.textBoxPageNo.Text, out int start) ? start : 1;
            }

            for (int j = 1; j <= totalpage; j++)
            {
                UpdatePageNo(j, pageNo++);
            }
        }

        /// <summary>
        /// Saves the material grid to 材質.csv in the setting folder.
        /// </summary>
        private void buttonSaveMatrial_Click(object sender, EventArgs e)
        {
            SaveDataGridToCsv(dataGridViewMatrial, "./setting/材質.csv");
        }

        private void buttonSaveSteel_Click(object sender, EventArgs e)
        {
            SaveDataGridToCsv(dataGridViewSteel, "./setting/鋼材.csv", true);
        }

        private void buttonSaveParts_Click(object sender, EventArgs e)
        {
            SaveDataGridToCsv(dataGridViewParts, "./setting/部品.csv", true);
        }

        /// <summary>
        /// Builds the CSV text one line at a time. Button columns are skipped in both the header
        /// and the rows, and each field, header fields included, ends with a comma, so every line
        /// has a trailing comma. The file is written only after all lines are built, so an
        /// exception leaves the old file unchanged and is reported in a message box.
        /// </summary>
        private void SaveDataGridToCsv(DataGridView dtv, string sFileName, bool ExcludeLastColumn = false)
        {
            try
            {
                int colCount = dtv.Columns.Count;
                string headerRow = "";
                // Slot 0 holds the header line and slot i holds grid row i-1. The loop stops at
                // Rows.Count - 1, so the grid's last row is not written and the last slot stays
                // null, which WriteAllLines writes as an empty line.
                string[] outputCsv = new string[dtv.Rows.Count + 1];
                for (int i = 0; i < colCount; i++)
                {
                    if (dtv.Columns[i] is DataGridViewButtonColumn)
                    {
                        continue;
                    }
                    headerRow += dtv.Columns[i].HeaderText + ",";
                }
                outputCsv[0] += headerRow;//列名を併記する
                for (int i = 1; i < (dtv.Rows.Count); i++)
                {
                    for (int j = 0; j < colCount; j++)
                    {
                        if (dtv.Columns[j] is DataGridViewButtonColumn)
                        {
                            continue;
                        }
                        if (dtv.Columns[j] is DataGridViewComboBoxColumn)
                        {
                            // Combo box cells give their displayed text through FormattedValue
                            // rather than the stored cell value.
                            var cmbBox = ((DataGridViewComboBoxCell)dtv.Rows[i - 1].Cells[j]).FormattedValue.ToString();
                            outputCsv[i] += cmbBox + ",";
                        }
                        else
                        {
                            // A null cell becomes an empty field.
                            string value = "";
                            if (dtv.Rows[i - 1].Cells[j].Value != null)
                            {
                                value = dtv.Rows[i - 1].Cells[j].Value.ToString();
                            }
                            // A field is quoted only if it holds a comma or a double quote, and
                            // any quotes inside it are doubled; for example, a"b,c becomes
                            // "a""b,c".
                            outputCsv[i] += (value.Contains(",") || value.Contains("\"") ? "\"" + value.Replace("\"", "\"\"") + "\"" : value) + ",";
                        }
                    }

                }

                // The whole file is replaced in Shift_JIS, the same encoding as the master CSV.
                File.WriteAllLines(sFileName, outputCsv, Encoding.GetEncoding("SHIFT_JIS"));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error :" + ex.Message);
            }
        }

        /// <summary>
        /// A click on a button cell in the parts grid lets the user pick a PDF or DXF file and
        /// stores its full path in column index 9 of the same row. Cancelling the dialog leaves the
        /// cell unchanged.
        /// </summary>
        private void dataGridViewParts_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dtv = (DataGridView)sender;

            if (dtv.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                if (e.RowIndex >= 0)//Rowボタンのヌル値排除
                {
                    OpenFileDialog dialog = new OpenFileDialog();
                    dialog.Title = "Select Pdf  File";
                    dialog.Filter = "Pdf or Dxf Files  (*.dxf;*.pdf)|*.dxf;*.pdf|(*.dxf)|*.dxf|すべてのファイル(*.*)|*.*";
                    //ファイルが選択されたら処理する
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        dtv.Rows[e.RowIndex].Cells[9].Value = dialog.FileName;
                    }
                }
            }

        }

        /// <summary>
        /// Same as the parts handler, but the chosen path goes to column index 3 of the steel grid.
        /// </summary>
        private void dataGridViewSteel_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dtv = (DataGridView)sender;

            if (dtv.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                // The header row reports RowIndex -1, so this check ignores clicks on a button
                // column's header.
                if (e.RowIndex >= 0)
                {
                    OpenFileDialog dialog = new OpenFileDialog();
                    dialog.Title = "Select Pdf  File";
                    dialog.Filter = "Pdf or Dxf Files  (*.dxf;*.pdf)|*.dxf;*.pdf|(*.dxf)|*.dxf|すべてのファイル(*.*)|*.*";
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        dtv.Rows[e.RowIndex].Cells[3].Value = dialog.FileName;
                    }
                }
            }

        }

        private void buttonAddPage_Click(object sender, EventArgs e)
        {
            AddNewPage();
        }
    }

}
