/*
 * Exports the worksheet shown in the ReoGrid control to Excel workbooks built from a template with
 * EPPlus, and keeps the in-memory master and base-data lists that go with it. The grid is a stack
 * of fixed-height page blocks of ROW_IN_ONEPAGE rows. CopyPageObj copies one block's header cells,
 * detail rows and two row-27 images into an EPPlus sheet. SaveResultFile_SiglePage writes one file
 * per page. SaveResultFile writes every page into one sheet, with page breaks between them. The
 * same block layout is used by CopyPageDataToMaster, AddNewPage and DeletePage, and all of them
 * depend on totalpage, ROW_IN_ONEPAGE, mapRow2Base, listMasterObj and listBaseObj staying
 * consistent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using unvell.ReoGrid;
using unvell.ReoGrid.Data;


using System.Drawing.Imaging;

using CsvHelper;
using CsvHelper.Configuration;
using CsvHelper.TypeConversion;
using System.Globalization;

using OfficeOpenXml;
using OfficeOpenXml.Drawing;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.Formula;
using System.Threading;
using OfficeOpenXml.Style;

using Ghostscript.NET;
using System.Text.RegularExpressions;
using unvell.ReoGrid.Dialog;
using OfficeOpenXml.Table;
using OfficeOpenXml.Table.PivotTable;

namespace PurchaseOrderCreater
{
    public partial class Form1 : Form
    {



        /// <summary>
        /// 表形式で出力
        /// </summary>
        private void SaveResultFile_SiglePage()
        {
            // The template path is relative to the current directory, so the program must run from
            // the folder that holds "template".
            FileInfo templatePath = new FileInfo("./template/template.xlsx");


            // Passed as the new-file argument of EPPlus's template constructor; the finished
            // package is written with SaveAs to a separate path in the Output folder.
            FileInfo newFile = new FileInfo("temp.xlsx");

            string strFile = "";
            // Output files go to an "Output" folder under the current directory, which is created
            // on first use.
            string pathName = Path.Combine(Environment.CurrentDirectory,"Output");
            if (!Directory.Exists(pathName))
            {
                Directory.CreateDirectory(pathName);
            }
            
            // Page numbers used in file names start at PageNoFrom. If the text box is blank or not
            // an integer, it is 1.
            int PageNoFrom = 1;
            if(textBoxPageNo.Text != "")
            {
                PageNoFrom = int.TryParse(textBoxPageNo.Text, out int start) ? start : 1;
            }
            // Each page gets a fresh package from the template, so every file contains exactly one
            // page. CopyPageObj is called with bOnlyFirstPage = true so it writes into the
            // template's first block whatever the grid page is.
            for (int iPage = 1; iPage <= totalpage; iPage++)
            {
                using (ExcelPackage xlPackage = new ExcelPackage(newFile, templatePath))
                {
                    ExcelWorksheet worksheet1 = xlPackage.Workbook.Worksheets.First();

                    // Returns the base records linked to this page's detail rows; they feed the
                    // extra data sheet below.
                    var baseRows = CopyPageObj(iPage, worksheet1, true);

                    string strNo = "";
                    // H12 is read after the copy, so it holds either copied data or the template's
                    // own value. If empty, the file name simply ends in "-".
                    if(worksheet1.Cells["H12"] != null && worksheet1.Cells["H12"].Value != null)
                    {
                        strNo = worksheet1.Cells["H12"].Value.ToString();
                    }

                    // The base-data sheet is added only when the page has linked base rows.
                    if (baseRows != null && baseRows.Count > 0)
                    {
                        ImportBaseData(baseRows, xlPackage);
                    }

                    
                    // Example: with PageNoFrom 5, the second page gets number 6, and the name is
                    // short name + "(部品)" + prefix + "6-" + H12 value + ".xlsx".
                    int iCurPage = PageNoFrom + iPage - 1;
                    strFile = comboBoxShortName.Text +"(部品)"+ comboBoxPagePrefix.Text + (iCurPage).ToString() + "-" +strNo + ".xlsx";
                    FileInfo fullPath = new FileInfo(System.IO.Path.Combine(pathName, strFile));
                    xlPackage.SaveAs(fullPath);
                }
            }
        }

        /// <summary>
        /// ページ毎にExcelに出力
        /// </summary>
        /// <param name="fullpath"></param>
        private void SaveResultFile(string fullpath)
        {
            // A second, separate copy of the template is opened only as the source for later page
            // blocks. It is disposed manually after the save.
            FileInfo templatePath = new FileInfo("./template/template.xlsx");
            var templatePackage = new ExcelPackage(templatePath);
            ExcelWorksheet tempWorksheet = templatePackage.Workbook.Worksheets.First();


            FileInfo newFile = new FileInfo("temp.xlsx");

            // One workbook for all pages; the template already supplies page 1, so only later
            // pages need a copied block.
            using (ExcelPackage xlPackage = new ExcelPackage(newFile, templatePath))
            {
                ExcelWorksheet targetWorksheet = xlPackage.Workbook.Worksheets.First();
                for (int iPage = 1; iPage <= totalpage; iPage++)
                {
                    //最初以外はテンプレートをコピー
                    if (iPage > 1)
                    {
                        // idx is the last row of the current page (iPage × ROW_IN_ONEPAGE). It is
                        // used to stretch the print area over A through K as each page is added.
                        int idx = ROW_IN_ONEPAGE + (iPage - 1) * ROW_IN_ONEPAGE;

                        // copy from template
                        tempWorksheet.Cells[1, 1, ROW_IN_ONEPAGE, 12].Copy(targetWorksheet.Cells[(iPage - 1) * ROW_IN_ONEPAGE + 1, 1, ROW_IN_ONEPAGE + (iPage - 1) * ROW_IN_ONEPAGE, 12]);

                        // Row heights are copied row by row so each appended block matches the
                        // template's layout.
                        for (int iRow = 1; iRow <= ROW_IN_ONEPAGE; iRow++)
                        {
                            targetWorksheet.Row(iRow + (iPage - 1) * ROW_IN_ONEPAGE).Height = tempWorksheet.Row(iRow).Height;
                        }
                        //印刷範囲設定
                        targetWorksheet.PrinterSettings.PrintArea = targetWorksheet.Cells[1, 1, idx, 11];
                    }
                    
                    //データをコピー
                    CopyPageObj(iPage, targetWorksheet);
                    // The last row of every block is marked as a page break, so each grid page
                    // prints on its own sheet.
                    targetWorksheet.Row(iPage * ROW_IN_ONEPAGE).PageBreak = true;

                }

                // Base data for all pages is appended once, as a separate sheet, after every page
                // block has been written.
                ImportFromCsv(xlPackage);

                var fullPath = new FileInfo(fullpath);
                xlPackage.SaveAs(fullPath);
            }
            templatePackage.Dispose();
            
        }

        /// <summary>
        /// Adds a sheet named after the CAD file (without extension) plus " 元データ". It loads the
        /// given rows from A1 with a header row taken from CsvBaseObj's properties. EPPlus refuses
        /// a second sheet with the same name.
        /// </summary>
        private void ImportBaseData(List<CsvBaseObj> baseData, ExcelPackage excelPackage)
        {
            string name = Path.GetFileNameWithoutExtension(sCadFileName);
            name += " 元データ";
            excelPackage.Workbook.Worksheets.Add(name).Cells["A1"].LoadFromCollection(baseData, true);
        }

        /// <summary>
        /// Same as ImportBaseData but for the whole listBaseObj; no sheet is added when the list is
        /// empty.
        /// </summary>
        private void ImportFromCsv(ExcelPackage excelPackage)
        {
            if (listBaseObj.Count > 0)
            {
                string name = Path.GetFileNameWithoutExtension(sCadFileName);
                name += " 元データ";
                excelPackage.Workbook.Worksheets.Add(name).Cells["A1"].LoadFromCollection(listBaseObj, true);
            }
        }

        /// <summary>
        /// 1ページ分のデータをコピー、ついでにラインコードごとに行をリストアップしておく
        /// </summary>
        /// <param name="Page"></param>
        /// <param name="outputSheet"></param>
        /// <param name="bOnlyFirstPage"></param>
        /// <returns></returns>
        private List<CsvBaseObj> CopyPageObj(int Page, ExcelWorksheet outputSheet, bool bOnlyFirstPage=false)
        {
            // Grid indices are zero-based and EPPlus cells are one-based, so every write adds 1 to
            // both row and column. For example, grid [page top + 2, 9] goes to Excel row page top
            // + 3, column 10 (J).
            List<CsvBaseObj> retRows = new List<CsvBaseObj>();
            var grid = this.reoGridControl1.CurrentWorksheet;
            // Zero-based grid row where this page's block starts. For page 3 it is 2 ×
            // ROW_IN_ONEPAGE.
            int iFisstRow = (Page - 1) * ROW_IN_ONEPAGE;
            //テンプレート上でのページを表すROW番号
            int TempRowpage = iFisstRow;
            // In single-page output, the target offset is forced to 0 so data lands in the
            // template's only block. Otherwise, target rows mirror grid rows one-to-one.
            if (bOnlyFirstPage)
            {
                TempRowpage = ROW_IN_ONEPAGE - ROW_IN_ONEPAGE;
            }

            
            //客先名
            if (grid[iFisstRow + 2, 9] != null)
            {
                outputSheet.Cells[TempRowpage + 2 + 1, 10].Value = grid[iFisstRow + 2, 9].ToString();
            }
            if (grid[iFisstRow + 2, 10] != null)
            {
                outputSheet.Cells[TempRowpage + 2 + 1, 11].Value = grid[iFisstRow + 2, 10].ToString();
            }

            //物件名
            if (grid[iFisstRow + 4, 0] != null)
            {
                outputSheet.Cells[TempRowpage + 4 + 1, 1].Value = grid[iFisstRow + 4, 0].ToString();
            }
            //数量
            if (grid[iFisstRow + 3, 8] != null)
            {
                // Copied as the raw cell object rather than a string, so a numeric quantity stays
                // numeric in Excel.
                outputSheet.Cells[TempRowpage + 3 + 1, 9].Value = grid[iFisstRow + 3, 8];
            }
            //号
            if (grid[iFisstRow + 3, 2] != null)
            {
                outputSheet.Cells[TempRowpage + 3 + 1, 3].Value = grid[iFisstRow + 3, 2].ToString();
            }

            //図番
            if (grid[iFisstRow + 3, 3] != null)
            {
                outputSheet.Cells[TempRowpage + 3 + 1, 4].Value = grid[iFisstRow + 3, 3].ToString();
            }

            //国
            if (grid[iFisstRow + 4, 4] != null)
            {
                outputSheet.Cells[TempRowpage + 4 + 1, 5].Value = grid[iFisstRow + 4, 4].ToString();
            }

            //参照番号
            if (grid[iFisstRow + 4, 8] != null)
            {
                outputSheet.Cells[TempRowpage + 4 + 1, 9].Value = grid[iFisstRow + 4, 8].ToString();
            }

            //製品記号
            if (grid[iFisstRow + 6, 0] != null)
            {
                outputSheet.Cells[TempRowpage + 6 + 1, 1].Value = grid[iFisstRow + 6, 0].ToString();
            }
            else
            {
                //とりあえず今の日付
                var culture = new System.Globalization.CultureInfo("ja-JP");
                // When the cell is empty, the current date is written instead. It uses the
                // Japanese era calendar and the format era name, era year, month and day.
                var jc = new System.Globalization.JapaneseCalendar();
                culture.DateTimeFormat.Calendar = jc;
                DateTime dt = DateTime.Now;
                outputSheet.Cells[TempRowpage + 6 + 1, 1].Value = dt.ToString("ggy年MM月dd日",culture);
            }
            
            //仕上げ
            if (grid[iFisstRow + 5, 4] != null)
            {
                outputSheet.Cells[TempRowpage + 5 + 1, 5].Value = grid[iFisstRow + 5, 4].ToString();
            }
            //形状
            if (grid[iFisstRow + 6, 4] != null)
            {
                outputSheet.Cells[TempRowpage + 6 + 1, 5].Value = grid[iFisstRow + 6, 4].ToString();
            }
            //付着物
            if (grid[iFisstRow + 6, 10] != null)
            {
                outputSheet.Cells[TempRowpage + 6 + 1, 11].Value = grid[iFisstRow + 6, 10].ToString();
            }
            //工法
            if (grid[iFisstRow + 7, 4] != null)
            {
                outputSheet.Cells[TempRowpage + 7 + 1, 5].Value = grid[iFisstRow + 7, 4].ToString();
            }
            //用途
            if (grid[iFisstRow + 8, 0] != null)
            {
                outputSheet.Cells[TempRowpage + 8 + 1, 1].Value = grid[iFisstRow + 8, 0].ToString();
            }
            //検査
            if (grid[iFisstRow + 8, 4] != null)
            {
                outputSheet.Cells[TempRowpage + 8 + 1, 5].Value = grid[iFisstRow + 8, 4].ToString();
            }
            // Copied unchanged as the cell's string form.
            if (grid[iFisstRow + 8, 7] != null)
            {
                //そのままコピー
                outputSheet.Cells[TempRowpage + 8 + 1, 8].Value = grid[iFisstRow + 8, 7].ToString();
            }
            // Detail rows run from CONST_ROW_OFFSET to 30 inclusive, relative to the page top.
            for (int iRow = CONST_ROW_OFFSET; iRow <= 30; iRow++)
            {
                int PageTopRow = (Page - 1) * ROW_IN_ONEPAGE;
                // mapRow2Base is keyed by absolute grid row, so PageTopRow (equal to iFisstRow) is
                // added. Every base object linked to the row is returned, and the master records
                // with matching guids are stamped with a page number.
                if(mapRow2Base.ContainsKey(PageTopRow + iRow) )
                {
                    var mRowInBase = mapRow2Base[PageTopRow + iRow];
                    retRows.AddRange(mRowInBase);
                    foreach(var baseobj in mRowInBase)
                    {
                        // Linear search: the first master whose guid equals the base object's
                        // UniqueKey is updated.
                        var master = listMasterObj.Where(x => x.guid == baseobj.UniqueKey).FirstOrDefault();
                        if(master != null)
                        {
                                                    // Page number is the prefix combo text plus the grid
                                                    // value at page row 2, column 10. If that cell is
                                                    // null, the ?. yields null and only the prefix is
                                                    // stored.
                                                    master.PageNo = this.comboBoxPagePrefix.Text + grid[iFisstRow + 2, 10]?.ToString();

                        }
                    }
                }

                //品名
                if (grid[iFisstRow + iRow, 0] != null)
                {
                    outputSheet.Cells[TempRowpage + iRow + 1, 1].Value = grid[iFisstRow + iRow, 0].ToString();
                }
                
                //材質
                if (grid[iFisstRow + iRow, 1] != null)
                {
                    outputSheet.Cells[TempRowpage + iRow + 1, 2].Value = grid[iFisstRow + iRow, 1].ToString();
                }
                //寸法
                if (grid[iFisstRow + iRow, 2] != null)
                {
                    outputSheet.Cells[TempRowpage + iRow + 1, 3].Value = grid[iFisstRow + iRow, 2].ToString();
                }
               
                //長さ
                if (grid[iFisstRow + iRow, 4] != null)
                {
                    try
                    {
                        // Non-integer strings such as "12.5" throw and are skipped, leaving the
                        // template cell as is. A double 12.5 is rounded to 12
                        // (round-half-to-even).
                        outputSheet.Cells[TempRowpage + iRow + 1, 5].Value = Convert.ToInt32(grid[iFisstRow + iRow, 4]);
                    }
                    catch
                    {

                    }
                }
                //継ぎ
                if (grid[iFisstRow + iRow, 5] != null)
                {
                    try
                    {
                        outputSheet.Cells[TempRowpage + iRow + 1, 6].Value = grid[iFisstRow + iRow, 5].ToString();
                    }
                    catch
                    {

                    }
                }

                //本数
                if (grid[iFisstRow + iRow, 6] != null)
                {
                   
                   
                    try
                    {
                        // Same rule as the length: only values Convert.ToInt32 accepts are
                        // written; anything else is skipped.
                        outputSheet.Cells[TempRowpage + iRow + 1, 7].Value = Convert.ToInt32(grid[iFisstRow + iRow, 6]);
                    }
                    catch
                    {

                    }
                }

                //区分
                if (grid[iFisstRow + iRow, 7] != null)
                {
                    try
                    {
                        outputSheet.Cells[TempRowpage + iRow + 1, 8].Value = grid[iFisstRow + iRow, 7].ToString();
                    }
                    catch
                    {

                    }
                }

                //質量単位
                if (grid[iFisstRow + iRow, 8] != null)
                {
                    try
                    {
                        // Unit weight is written as a double, so Excel keeps it numeric.
                        // Unconvertible values are skipped.
                        outputSheet.Cells[TempRowpage + iRow + 1, 9].Value = Convert.ToDouble(grid[iFisstRow + iRow, 8]);
                    }
                    catch
                    {

                    }
                }

                //備考
                if (grid[iFisstRow + iRow, 10] != null)
                {
                    try
                    {
                        outputSheet.Cells[TempRowpage + iRow + 1, 11].Value = grid[iFisstRow + iRow, 10].ToString();
                    }
                    catch
                    {

                    }
                }
                
            }

            // Images sit in grid row 27 of the page (A1-style, one-based) at columns A and F. The
            // matching Excel rows use the target offset instead.
            string from = "A" + (iFisstRow + 27).ToString();
            string to = "F" + (iFisstRow + 27).ToString();
            string tfrom = "A" + (TempRowpage + 27).ToString();
            string tto = "F" + (TempRowpage + 27).ToString();
            if (grid.Cells[from].Body != null && grid.Cells[from].Body != null)
            {
                // The cast requires the body to be an ImageCell; any other body type throws here.
                ImageCell cellBody = (ImageCell)grid.Cells[from].Body;
                // Picture names are the page number plus "1" or "2", e.g. "31" and "32" for page
                // 3. They must be unique among one sheet's drawings.
                ExcelPicture pic = outputSheet.Drawings.AddPicture(Page.ToString() + "1", cellBody.Image);
                // SetPosition takes zero-based row and column, so row TempRowpage + 26 is Excel
                // row 27. Both pictures get a 15-pixel offset and a fixed 350×350 size.
                pic.SetPosition(TempRowpage + 26, 15, 0, 15);
                pic.SetSize(350, 350);
            }
            if (grid.Cells[to].Body != null && grid.Cells[to].Body != null)
            {
                ImageCell cellBody = (ImageCell)grid.Cells[to].Body;
                ExcelPicture pic = outputSheet.Drawings.AddPicture(Page.ToString() + "2", cellBody.Image);
                pic.SetPosition(TempRowpage + 26, 15, 5, 15);
                pic.SetSize(350, 350);
            }

            return retRows;

        }
        //別ページ用
        private List<MasterObj> CopyPageDataToMaster(int Page)
        {
            // Builds one MasterObj per detail row of the page, repeating the page's header values
            // in each.
            List<MasterObj> lstMasterObj = new List<MasterObj>();
            var grid = this.reoGridControl1.CurrentWorksheet;
            int iFisstRow = (Page - 1) * ROW_IN_ONEPAGE;

            for (int iRow = CONST_ROW_OFFSET; iRow <= 30; iRow++)
            {
                // Stops at the first detail row whose column 0 is empty; any filled rows after a
                // gap are ignored.
                if (grid[iFisstRow + iRow, 0] == null)
                {
                    break;
                }
                MasterObj obj = new MasterObj();

                
                //客先名
                if (grid[iFisstRow + 2, 9] != null)
                {
                    // Only the first character of the value is kept; an empty string there would
                    // throw.
                    obj.No = grid[iFisstRow + 2, 9].ToString().Substring(0,1);
                }
                if (grid[iFisstRow + 2, 10] != null)
                {
                    if (grid[iFisstRow + 2, 9] != null)
                    {
                        // Example: "A" in column 9 and "12" in column 10 give PageNo "A12";
                        // without column 9 it is "12".
                        obj.PageNo = grid[iFisstRow + 2, 9].ToString() + grid[iFisstRow + 2, 10].ToString();
                    }
                    else
                    {
                        obj.PageNo = grid[iFisstRow + 2, 10].ToString();
                    }
                }
                
                if(grid[iFisstRow + 3, 8] != null)
                {
                    obj.sizeRef = grid[iFisstRow + 3, 8].ToString();
                }

                //国
                if (grid[iFisstRow + 4, 4] != null)
                {
                    obj.Koku = grid[iFisstRow + 4, 4].ToString();
                }

                //仕上げ
                if (grid[iFisstRow + 5, 4] != null)
                {
                    obj.Tataketa= grid[iFisstRow + 5, 4].ToString();
                }
                //形状
                if (grid[iFisstRow + 6, 4] != null)
                {
                    obj.shipTo = grid[iFisstRow + 6, 4].ToString();
                }
                //工法
                if (grid[iFisstRow + 7, 4] != null)
                {
                    obj.PaintName = grid[iFisstRow + 7, 4].ToString();
                }
                //用途
                if (grid[iFisstRow + 8, 0] != null)
                {
                    obj.Group = grid[iFisstRow + 8, 0].ToString();
                }
                //検査
                if (grid[iFisstRow + 8, 4] != null)
                {
                    obj.Category = grid[iFisstRow + 8, 4].ToString();
                }

                //品名
                if (grid[iFisstRow + iRow, 0] != null)
                {
                    obj.dataName = grid[iFisstRow + iRow, 0].ToString();
                }

                //材質
                if (grid[iFisstRow + iRow, 1] != null)
                {
                    obj.materal = grid[iFisstRow + iRow, 1].ToString();
                }
                //寸法 材種-寸法分解を局面ことに算出する
                if (grid[iFisstRow + iRow, 2] != null)
                {
                    // "X-Y" splits into materalType "X" and sizeInfo "Y". A value with no dash, or
                    // with more than one dash, sets only sizeInfo, to the first piece, and leaves
                    // materalType unchanged.
                    string[] strSplit = grid[iFisstRow + iRow, 2].ToString().Split('-');
                    if (strSplit.Length == 2)
                    {
                        obj.materalType = strSplit[0];
                        obj.sizeInfo = strSplit[1];
                    }
                    else
                    {
                        obj.sizeInfo = strSplit[0];
                    }
                    
                }

                //長さ
                if (grid[iFisstRow + iRow, 4] != null)
                {
                    

                    try
                    {
                        obj.Length = Convert.ToInt32(grid[iFisstRow + iRow, 4]);
                    }
                    catch
                    {

                    }
                }
                //継ぎ
                if (grid[iFisstRow + iRow, 5] != null)
                {
                    try
                    {
                        obj.Joint= grid[iFisstRow + iRow, 5].ToString();
                    }
                    catch
                    {

                    }
                }

                //本数
                if (grid[iFisstRow + iRow, 6] != null)
                {


                    try
                    {
                        // Round-trips through int, so a numeric 3.0 becomes "3". A string such as
                        // "3.0" throws and leaves count unset.
                        obj.count = Convert.ToInt32(grid[iFisstRow + iRow, 6]).ToString();
                    }
                    catch
                    {

                    }
                }

                //役物
                if (grid[iFisstRow + iRow, 7] != null)
                {
                    try
                    {
                        obj.PartName=grid[iFisstRow + iRow, 7].ToString();
                    }
                    catch
                    {

                    }
                }
                

                //質量単位
                if (grid[iFisstRow + iRow, 8] != null)
                {
                    try
                    {
                        // Round-trips through double, which normalises the text, e.g. "12.50"
                        // becomes "12.5".
                        obj.WeightUnit = Convert.ToDouble(grid[iFisstRow + iRow, 8]).ToString();
                    }
                    catch
                    {

                    }
                }

                //質量(kg)
                if (grid[iFisstRow + iRow, 9] != null)
                {
                    try
                    {
                        // Mass in column 9 is captured here, although CopyPageObj does not copy it
                        // to Excel.
                        obj.Weight = Convert.ToDouble(grid[iFisstRow + iRow, 9]).ToString();
                    }
                    catch
                    {

                    }
                }

                //備考
                if (grid[iFisstRow + iRow, 10] != null)
                {
                    try
                    {
                        obj.Remarks= grid[iFisstRow + iRow, 10].ToString();
                    }
                    catch
                    {

                    }
                }

                lstMasterObj.Add(obj);

            }
            return lstMasterObj;
        }

        private void AddNewPage()
        {
            var grid = this.reoGridControl1.CurrentWorksheet;


            // Appends a full block at the end of the grid. All offsets below use the old
            // totalpage, so the increment must stay last.
            grid.InsertRows(grid.RowCount, ROW_IN_ONEPAGE);
            for (int iRow = 0; iRow < ROW_IN_ONEPAGE; iRow++)
            {
                // Each new row takes the height of the matching row in the first worksheet of
                // workbook.
                grid.SetRowsHeight(totalpage * ROW_IN_ONEPAGE + iRow, 1, workbook.Worksheets[0].GetRowHeight(iRow));

            }
            // Example: with totalpage 2 the new block spans grid rows 2R to 3R − 1, addressed
            // one-based as "A(2R+1):L(3R)", where R is ROW_IN_ONEPAGE.
            string strRange = "A" + (totalpage * ROW_IN_ONEPAGE + 1).ToString() + ":L" + ((totalpage + 1) * ROW_IN_ONEPAGE).ToString();
            // Pastes the saved template content into the new block.
            grid.SetPartialGrid(strRange, this.contentOfTemplae);

            // Applies number formatting without thousands separators. Cells starting at the new
            // page's detail rows in column index 8 get one decimal place, and a cell starting at
            // page row 39, column index 9, gets two.
            grid.SetRangeDataFormat(totalpage * ROW_IN_ONEPAGE + CONST_ROW_OFFSET, 8, totalpage * ROW_IN_ONEPAGE + 25, 9, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, new unvell.ReoGrid.DataFormat.NumberDataFormatter.NumberFormatArgs()
            {
                UseSeparator = false,
                DecimalPlaces = 1,
            });

            grid.SetRangeDataFormat(totalpage * ROW_IN_ONEPAGE + 39, 9, totalpage * ROW_IN_ONEPAGE + 39, 9, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, new unvell.ReoGrid.DataFormat.NumberDataFormatter.NumberFormatArgs()
            {
                UseSeparator = false,
                DecimalPlaces = 2,
            });

            totalpage++;
            
        }

        private void SelectPdfMenuItem_Click(object sender, EventArgs e)
        {
            var grid = this.reoGridControl1.CurrentWorksheet;

            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Title = "Select Pdf  File";
            openFile.Filter = "Pdf or Dxf Files  (*.dxf;*.pdf)|*.dxf;*.pdf|(*.dxf)|*.dxf|すべてのファイル(*.*)|*.*";
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                // Converts the chosen file to an image and puts it into the currently targeted
                // cell as an ImageCell body; CopyPageObj exports such bodies from row 27.
                var tmpImage = Convert2Image(openFile.FileName);

                 grid.Cells[sTargetCellOnSelected].Body = new ImageCell(tmpImage);
            }
        }

        private void DeleteImageMenuItem_Click(object sender, EventArgs e)
        {
            var grid = this.reoGridControl1.CurrentWorksheet;

            // Any failure while clearing the body, such as a bad target address, is swallowed and
            // the click does nothing.
            try
            {
                if (grid.Cells[sTargetCellOnSelected].Body != null)
                {
                    grid.Cells[sTargetCellOnSelected].Body = null;
                }
            }
            catch
            {
                
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Saves the two settings grids to fixed CSV files under "./setting".
            this.SaveDataGridToCsv(this.dataGridViewPartsName, "./setting/同ページ(部位名).csv", false);
            this.SaveDataGridToCsv(this.dataGridViewMateralType, "./setting/同ページ(材種).csv", false);
        }

        public void ReadMasterCvsFile()
        {
            // The master CSV is read as Shift_JIS with Japanese culture.
            Encoding enc = Encoding.GetEncoding("SHIFT_JIS");
            CsvConfiguration config = new CsvConfiguration(new CultureInfo("ja-JP", false));
            //デフォは例外発生、スルーするように設定
            config.MissingFieldFound = null;
            config.HeaderValidated = null;

            if(System.IO.File.Exists("./MasterFile/注文済一覧表.csv"))
            {
                using (var sr = new StreamReader("./MasterFile/注文済一覧表.csv", enc))
                using (var csvReader = new CsvReader(sr, config))
                {
                    // Replaces listMasterObj entirely; mapRow2Base is left untouched in this
                    // branch.
                    listMasterObj = csvReader.GetRecords<MasterObj>().ToList();
                }
            }
            else
            {
                // With no master file, the master list and the row-to-base map are emptied, but
                // listBaseObj is kept.
                listMasterObj.Clear();
                mapRow2Base.Clear();
            }
        }

        public void AddObjToMaster(CsvEntity objInput, bool masterFlag = true)
        {

            MasterObj objMaster = new MasterObj();

            
            // A new guid links the master record and its input entity through guidOfMaster.
            // CopyPageObj later matches master guids against base objects' UniqueKey.
            objMaster.guid = System.Guid.NewGuid();
            objInput.guidOfMaster = objMaster.guid;

            objMaster.Kai = objInput.Kai;

            objMaster.Koku = objInput.Koku;

            objMaster.PSymble = objInput.PSymble;
            objMaster.No = objInput.No;


            objMaster.dataName = objInput.dataName;
            objMaster.materal = objInput.GetMateralWithoutDot();
            objMaster.materalType = objInput.materalType;
            objMaster.sizeInfo = objInput.sizeInfo;
            objMaster.Joint = objInput.Joint;
            try
            {
                objMaster.Length = Convert.ToDouble(objInput.Length);
            }
            catch
            {
                objMaster.Length = 0;
            }
            objMaster.count = objInput.count;

            objMaster.Tanyimesetsu = objInput.Tanyimesetsu;
            objMaster.WeightUnit = objInput.UnitWeight;
            objMaster.Weight = objInput.Weight;
            objMaster.PartName = objInput.PartName;
            objMaster.Bun = objInput.Bun;
            objMaster.JIa = objInput.JIa;
            objMaster.Qie = objInput.Qie;
            objMaster.BuzaiName = objInput.BuzaiName;
            objMaster.Category = objInput.Category;
            objMaster.Group = objInput.Group;
            objMaster.PaintName = objInput.PaintName;
            objMaster.shipTo = objInput.shipTo;
            objMaster.Tataketa = objInput.Tataketa;
            objMaster.JIe = objInput.JIe;
            
            objMaster.Remarks = objInput.Remarks;

            objMaster.KeyPlan = objInput.KeyPlan;
            objMaster.sizeRef = objInput.sizeRef;

            // masterFlag false marks the record as split ("分割"); otherwise the flag is an empty
            // string.
            if(masterFlag)
            {
                objMaster.MasterFlag = "";
            }
            else
            {
                objMaster.MasterFlag = "分割";
            }

            objMaster.NewFlag = true;

            listMasterObj.Add(objMaster);

            //元データを明細に格納する
            CsvBaseObj baseobj = new CsvBaseObj(objInput);


            objInput.baseObj = baseobj;

            listBaseObj.Add(baseobj);
        }

        private void buttonCheckAllPage_Click(object sender, EventArgs e)
        {
            // checkAllPage tracks what the button last did, not the checkboxes' actual states, so
            // a manual change to one box does not flip it. Each click sets all seven boxes to the
            // same value and swaps the button caption.
            if(checkAllPage == false)
            {
                this.checkBoxCategory.Checked = true;
                this.checkBoxGroup.Checked = true;
                this.checkBoxShipTo.Checked = true;
                this.checkBoxTatekata.Checked = true;
                this.checkBoxPaint.Checked = true;
                this.checkBoxGongQu.Checked = true;
                this.checkBoxSizeRef.Checked = true;
                this.checkAllPage = true;

                this.buttonCheckAllPage.Text = "UnCheckAll";
            }
            else
            {
                this.checkBoxCategory.Checked = false;
                this.checkBoxGroup.Checked = false;
                this.checkBoxShipTo.Checked = false;
                this.checkBoxTatekata.Checked = false;
                this.checkBoxPaint.Checked = false;
                this.checkBoxGongQu.Checked = false;
                this.checkBoxSizeRef.Checked = false;
                this.checkAllPage = false;

                this.buttonCheckAllPage.Text = "CheckAll";
            }
        }

        private void buttonAllCompare_Click(object sender, EventArgs e)
        {
            // Same toggle as buttonCheckAllPage, for the twelve comparison checkboxes, with
            // checkAllCompare as the remembered state.
            if (checkAllCompare == false)
            {
                this.checkBoxPoCategory.Checked = true;
                this.checkBoxPoGroup.Checked = true;
                this.checkboxPoShipto.Checked = true;
                this.checkBoxPoTatekata.Checked = true;
                this.checkBoxPoPaint.Checked = true;
                this.checkBoxPoSizeino.Checked = true;
                this.checkBoxPoKoku.Checked = true;
                this.checkBoxPomateral.Checked = true;
                this.checkBoxPoJoint.Checked = true;
                this.checkBoxPoCount.Checked = true;
                this.checkAllCompare = true;
                this.checkBoxPoLength.Checked = true;
                this.checkBoxPoPartName.Checked = true; 

                this.buttonAllCompare.Text = "UnCheckAll";
            }
            else
            {
                this.checkBoxPoCategory.Checked = false;
                this.checkBoxPoGroup.Checked = false;
                this.checkboxPoShipto.Checked = false;
                this.checkBoxPoTatekata.Checked = false;
                this.checkBoxPoPaint.Checked = false;
                this.checkBoxPoSizeino.Checked = false;
                this.checkBoxPoKoku.Checked = false;
                this.checkBoxPomateral.Checked = false;
                this.checkBoxPoJoint.Checked = false;
                this.checkBoxPoCount.Checked = false;
                this.checkAllCompare = false;
                this.checkBoxPoLength.Checked = false;
                this.checkBoxPoPartName.Checked = false;
                this.buttonAllCompare.Text = "CheckAll";
            }
        }

        //全クリア
        private void buttonAllClear_Click(object sender, EventArgs e)
        {
            // Resets the grid first, then the page count to 1 and all shared lists, the map and
            // the file name, so later exports start empty.
            InitGridControl();
            this.totalpage = 1;
            this.mapRow2Base.Clear();
            this.listMasterObj.Clear();
            this.listBaseObj.Clear();
            this.sCadFileName = "";
            this.textBoxSizeRef.Text = "";

            this.textBoxFile.Text = "";
        }

        /// <summary>
        /// ページ削除
        /// </summary>
        /// <param name="pageNoToRemove"></param>
        private void DeletePage(int pageNoToRemove)
        {
            // Zero-based first row of the page block. For example, page 3 starts at 2 ×
            // ROW_IN_ONEPAGE.
            int firstRow = (pageNoToRemove * ROW_IN_ONEPAGE) - ROW_IN_ONEPAGE;

            this.reoGridControl1.CurrentWorksheet.DeleteRows(firstRow, ROW_IN_ONEPAGE);
            totalpage--;

            // Runs after the page count has dropped, over the already shortened grid.
            UpdateAllPageNo();
        }

        private void deleteThisPageToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The last remaining page is never deleted.
            if (totalpage <= 1)
            {
                return;
            }
            else
            {
                var firstrow = this.sSelectedCell.Row;

                // Page number from the selected cell's zero-based row. For example, row 2R + 5
                // gives page 3, where R is ROW_IN_ONEPAGE.
                int intPageNo = firstrow / ROW_IN_ONEPAGE + 1;
                this.DeletePage(intPageNo);
            }
        }

        private void deleteThisPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same logic as deleteThisPageToolStripMenuItem1_Click, for the other menu entry.
            if (totalpage <= 1)
            {
                return;
            }
            else
            {
                var firstrow = this.sSelectedCell.Row;

                int intPageNo = firstrow / ROW_IN_ONEPAGE + 1;
                this.DeletePage(intPageNo);
            }
        }

        private void contextMenuStrip3_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
        private void PoCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // The sender must be a CheckBox, or the cast throws. A checked box turns red and an
            // unchecked one returns to the system control colour.
            CheckBox cb = (CheckBox)sender;
            if (cb.Checked)
            {
                cb.BackColor = Color.Red;
            }
            else
            {
                cb.BackColor = SystemColors.Control;

            }
        }
        private void PageCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // Same colouring rule as PoCheckbox_CheckedChanged, for the page checkboxes.
            CheckBox cb = (CheckBox)sender;
            if (cb.Checked)
            {
                cb.BackColor = Color.Red;
            }
            else
            {
                cb.BackColor = SystemColors.Control;

            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The chosen folder path is put in textBox2; cancelling leaves it unchanged.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                this.textBox2.Text = fbd.SelectedPath;
            }
        }
    }
}
