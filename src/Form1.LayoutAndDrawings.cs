/*
 * Lays sorted output rows onto fixed-height pages of the grid worksheet, renders part drawings
 * onto those pages and saves the result. UpdateDataToExcel_WithoutPageOrder sorts the rows, routes
 * rows marked to share a page through InsertPage and writes the rest itself. Both methods share
 * the form's page count (totalpage), the row-to-source map (mapRow2Base) and the master list. Both
 * also share the PageNo, outputPageNo and bFirstItem counters, which InsertPage receives by ref.
 * Drawings come from Convert2Image, which dispatches to Ghostscript for PDFs or to an external
 * console converter for DXFs. buttonSaveResult_Click then writes the workbook and the master CSV,
 * whose page labels were stamped during layout.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CsvHelper;
using Ghostscript.NET.Rasterizer;

namespace PurchaseOrderCreater
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Sorts objList by the checked grouping keys and then by material, type and size, and
        /// writes each row into the worksheet. It starts a new page whenever a tracked attribute
        /// changes from the page's first row, after 15 rows, or before a third drawing. Rows
        /// flagged as same-page are diverted to InsertPage. The fromcsv argument is not read here.
        /// </summary>
        void UpdateDataToExcel_WithoutPageOrder(List<OutputObj> objList, bool fromcsv)
        {
            var worksheet = reoGridControl1.CurrentWorksheet;

            // PageNo counts pages from 1 and is what AddImage2Page receives. outputPageNo is the
            // printed number and starts at the text box value, so a box holding 5 gives headers 5,
            // 6, 7 while PageNo runs 1, 2, 3.
            int PageNo = 1;
            int outputPageNo = 1;
            int y = 0;
            int RowNo = 0;

            if (textBoxPageNo.Text != "")
            {
                // An unparseable entry such as "abc" falls back to 1 rather than throwing.
                outputPageNo = int.TryParse(textBoxPageNo.Text, out int start) ? start : 1;
            }

            // tmpList starts as the caller's list, and the same OutputObj instances are mutated
            // later when their SamePageFlag is set.
            List<OutputObj> tmpList = objList;
            // Each key name maps to a selector, and listOrderCand keeps the order in which keys
            // were added. That order is the sort priority: checked optional keys first, in the
            // order of the checks below.
            var mapClass2Obj = new Dictionary<string, Func<OutputObj, IComparable>>();
            var listOrderCand = new List<string>();

            if (checkBoxCategory.Checked)
            {
                mapClass2Obj.Add("Category", s => s.Category);
                listOrderCand.Add("Category");
            }

            if (checkBoxGroup.Checked)
            {
                mapClass2Obj.Add("Group", s => s.Group);
                listOrderCand.Add("Group");
            }

            if (checkBoxGongQu.Checked)
            {
                mapClass2Obj.Add("Koku", s => s.Koku);
                listOrderCand.Add("Koku");
            }

            if (checkBoxTatekata.Checked)
            {
                mapClass2Obj.Add("takekata", s => s.takekata);
                listOrderCand.Add("takekata");
            }
            if (checkBoxShipTo.Checked)
            {
                mapClass2Obj.Add("shipto", s => s.shipto);
                listOrderCand.Add("shipto");
            }

            if (checkBoxPaint.Checked)
            {
                mapClass2Obj.Add("paintName", s => s.paintName);
                listOrderCand.Add("paintName");
            }

            if (checkBoxSizeRef.Checked)
            {
                mapClass2Obj.Add("sizeRef", s => s.sizeRef);
                listOrderCand.Add("sizeRef");
            }

            // Material, material type and size are always added last, so they are always the
            // lowest-priority keys before the data name.
            mapClass2Obj.Add("materal", s => s.materal);
            listOrderCand.Add("materal");

            mapClass2Obj.Add("materalType", s => s.materalType);
            listOrderCand.Add("materalType");
            mapClass2Obj.Add("size", s => s.size);
            listOrderCand.Add("size");

            // The list holds the three fixed keys plus up to seven optional ones, so its count
            // lies between 3 and 10. Each case chains exactly that many keys in list order and
            // finishes with dataName under CustomComparer. For example, with Category and Paint
            // checked the count is 5: Category, paintName, materal, materalType, size, then
            // dataName.
            switch (listOrderCand.Count)
            {
                case 1:
                    tmpList = tmpList.OrderBy(mapClass2Obj[listOrderCand[0]])
                        .ThenBy(s => s.dataName, new CustomComparer()).ToList();
                    break;
                case 2:
                    tmpList = tmpList.OrderBy(mapClass2Obj[listOrderCand[0]])
                        .ThenBy(mapClass2Obj[listOrderCand[1]])
                        .ThenBy(s => s.dataName, new CustomComparer()).ToList();
                    break;
                case 3:
                    tmpList = tmpList.OrderBy(mapClass2Obj[listOrderCand[0]])
                                .ThenBy(mapClass2Obj[listOrderCand[1]])
                                .ThenBy(mapClass2Obj[listOrderCand[2]])
                                .ThenBy(s => s.dataName, new CustomComparer()).ToList();
                    break;
                case 4:
                    tmpList = tmpList.OrderBy(mapClass2Obj[listOrderCand[0]])
                                .ThenBy(mapClass2Obj[listOrderCand[1]])
                                .ThenBy(mapClass2Obj[listOrderCand[2]])
                                .ThenBy(mapClass2Obj[listOrderCand[3]])
                                .ThenBy(s => s.dataName, new CustomComparer()).ToList();
                    break;
                case 5:
                    tmpList = tmpList.OrderBy(mapClass2Obj[listOrderCand[0]])
                                .ThenBy(mapClass2Obj[listOrderCand[1]])
                                .ThenBy(mapClass2Obj[listOrderCand[2]])
                                .ThenBy(mapClass2Obj[listOrderCand[3]])
                                .ThenBy(mapClass2Obj[listOrderCand[4]])
                                .ThenBy(s => s.dataName, new CustomComparer()).ToList();
                    break;
                case 6:
                    tmpList = tmpList.OrderBy(mapClass2Obj[listOrderCand[0]])
                                .ThenBy(mapClass2Obj[listOrderCand[1]])
                                .ThenBy(mapClass2Obj[listOrderCand[2]])
                                .ThenBy(mapClass2Obj[listOrderCand[3]])
                                .ThenBy(mapClass2Obj[listOrderCand[4]])
                                .ThenBy(mapClass2Obj[listOrderCand[5]])
                                .ThenBy(s => s.dataName, new CustomComparer()).ToList();
                    break;
                case 7:
                    tmpList = tmpList.OrderBy(mapClass2Obj[listOrderCand[0]])
                                .ThenBy(mapClass2Obj[listOrderCand[1]])
                                .ThenBy(mapClass2Obj[listOrderCand[2]])
                                .ThenBy(mapClass2Obj[listOrderCand[3]])
                                .ThenBy(mapClass2Obj[listOrderCand[4]])
                                .ThenBy(mapClass2Obj[listOrderCand[5]])
                                .ThenBy(mapClass2Obj[listOrderCand[6]])
                                .ThenBy(s => s.dataName, new CustomComparer()).ToList();
                    break;
                case 8:
                    tmpList = tmpList.OrderBy(mapClass2Obj[listOrderCand[0]])
                                .ThenBy(mapClass2Obj[listOrderCand[1]])
                                .ThenBy(mapClass2Obj[listOrderCand[2]])
                                .ThenBy(mapClass2Obj[listOrderCand[3]])
                                .ThenBy(mapClass2Obj[listOrderCand[4]])
                                .ThenBy(mapClass2Obj[listOrderCand[5]])
                                .ThenBy(mapClass2Obj[listOrderCand[6]])
                                .ThenBy(mapClass2Obj[listOrderCand[7]])
                                .ThenBy(s => s.dataName, new CustomComparer()).ToList();
                    break;
                case 9:
                    tmpList = tmpList.OrderBy(mapClass2Obj[listOrderCand[0]])
                                .ThenBy(mapClass2Obj[listOrderCand[1]])
                                .ThenBy(mapClass2Obj[listOrderCand[2]])
                                .ThenBy(mapClass2Obj[listOrderCand[3]])
                                .ThenBy(mapClass2Obj[listOrderCand[4]])
                                .ThenBy(mapClass2Obj[listOrderCand[5]])
                                .ThenBy(mapClass2Obj[listOrderCand[6]])
                                .ThenBy(mapClass2Obj[listOrderCand[7]])
                                .ThenBy(mapClass2Obj[listOrderCand[8]])
                                .ThenBy(s => s.dataName, new CustomComparer()).ToList();
                    break;
                case 10:
                    tmpList = tmpList.OrderBy(mapClass2Obj[listOrderCand[0]])
                                .ThenBy(mapClass2Obj[listOrderCand[1]])
                                .ThenBy(mapClass2Obj[listOrderCand[2]])
                                .ThenBy(mapClass2Obj[listOrderCand[3]])
                                .ThenBy(mapClass2Obj[listOrderCand[4]])
                                .ThenBy(mapClass2Obj[listOrderCand[5]])
                                .ThenBy(mapClass2Obj[listOrderCand[6]])
                                .ThenBy(mapClass2Obj[listOrderCand[7]])
                                .ThenBy(mapClass2Obj[listOrderCand[8]])
                                .ThenBy(mapClass2Obj[listOrderCand[9]])
                                .ThenBy(s => s.dataName, new CustomComparer()).ToList();
                    break;
            }


            // Writes the sorted data names to the console.
            foreach (OutputObj item in tmpList)
            {
                Console.WriteLine(item.dataName);
            }

            // These hold the attribute values of the first row on the current page. Every later
            // row is compared against them to decide whether a page break is needed.
            string takekata = "";
            string shipto = "";
            string category = "";
            string paintName = "";
            string Group = "";
            string materal = "";
            string size = "";
            string materalType = "";
            string Koku = "";
            string sizeRef = "";
            // Stays true until any row has been written, either here or inside InsertPage. While
            // it is true, neither the break checks below nor InsertPage's opening page break fire,
            // so the first row lands on the existing page.
            bool bFirstItem=true;

            // Writing starts on the last existing page. (totalpage - 1) * ROW_IN_ONEPAGE is the
            // absolute worksheet row where that page's data area begins, before CONST_ROW_OFFSET
            // is added.
            RowNo = (totalpage - 1) * ROW_IN_ONEPAGE;
            // Counts drawings placed on the current page. It is reset with every page change.
            int iExtend = 0;

            // Collects rows that must share a page. It is filled and emptied within a single
            // iteration of the loop below.
            List<OutputObj> tmpSamePageObj = new List<OutputObj>();

            foreach (OutputObj item in tmpList)
            {
                // A row already gathered into a same-page group, possibly while an earlier row was
                // being handled, is skipped here because InsertPage has written it.
                if (item.SamePageFlag)
                {
                    continue;
                }

                // Finds page-configuration entries whose part name and length match this row. An
                // item usually matches its own entry, so it is normally flagged and collected in
                // the pass below.
                var tmpPageConfig = listCsvPageParts.Where(c => c.PartsName == item.PartName && c.Length == item.Length).ToList<CsvPageParts>();

                foreach (var tmpsamepageItem in tmpPageConfig)
                {
                    if (tmpsamepageItem != null)
                    {
                        // listCsvPageParts and listCsvPageMateralType are read as parallel lists:
                        // the material entry for a part entry sits at the same index.
                        int indexPageConfig = listCsvPageParts.IndexOf(tmpsamepageItem);
                        var tmpSpageMaterialType = listCsvPageMateralType.ElementAt(indexPageConfig);

                        if (tmpsamepageItem != null && tmpSpageMaterialType != null)
                        {
                            // Collects every not-yet-flagged row in the whole sorted list with the
                            // same part, length, material and material type. Setting SamePageFlag
                            // both marks them for the skip above and stops them being collected
                            // twice.
                            var ListSameCvs = tmpList.Where(c => c.PartName == tmpsamepageItem.PartsName && c.Length == tmpsamepageItem.Length &&
                                   c.materal == tmpSpageMaterialType.Material && c.materalType == tmpSpageMaterialType.MateralType && c.SamePageFlag == false).ToList();
                            foreach (var tmpSamePageCsvItem in ListSameCvs)
                            {
                                tmpSamePageCsvItem.SamePageFlag = true;
                                tmpSamePageObj.Add(tmpSamePageCsvItem);
                            }

                        }
                    }
                }

                if (tmpSamePageObj.Count > 0)
                {
                    // Rows are grouped by part name. If a material-type entry of type "SB" has a
                    // part name contained in the group's name, the whole group goes onto one page
                    // run. Otherwise each material type within the group gets its own InsertPage
                    // call and so its own page.
                    var grouplist = tmpSamePageObj.GroupBy(s => s.PartName).ToList<IGrouping<string, OutputObj>>();
                    foreach (var tmpgroup in grouplist)
                    {
                        Console.WriteLine(tmpgroup.Key);

                        var FindSameGroup = listCsvPageMateralType.FirstOrDefault(c => c.MateralType == "SB" && tmpgroup.Key.IndexOf(c.PartsName)>=0);

                        var gr2 = tmpgroup.GroupBy(s => s.materalType).ToList<IGrouping<string, OutputObj>>();

                        if(FindSameGroup == null)
                        {
                            foreach (var item2 in gr2)
                            {
                                InsertPage(item2.ToList(), ref bFirstItem, ref PageNo, ref outputPageNo);
                            }
                        }
                        else
                        {
                            InsertPage(tmpgroup.ToList(), ref bFirstItem, ref PageNo, ref outputPageNo);
                        }

                    }

                    tmpSamePageObj.Clear();
                    // Setting y to 15 makes the row-count check fire for the next ordinary row, so
                    // it starts a new page. This is needed because the attribute variables in this
                    // method were not updated by InsertPage.
                    y = 15; // 同ページの後の行は次のページから
                }
                // Normally false for an item that reaches this point. It becomes true when the
                // item itself was just collected into a same-page group above.
                if (item.SamePageFlag == false)
                {

                    // The first row ever written needs no break check because it opens the
                    // existing page.
                    if (!bFirstItem)
                    {
                        // isPL lets rows of the two listed part-name spellings keep sharing a page
                        // when only their size differs. It applies when an unselected page-part
                        // entry with one of those names has "PL" as the material type at the same
                        // index. The index check keeps the parallel lookup inside the material
                        // list.
                        bool isPL = false;

                        if (item.PartName == "吊りピース" || item.PartName == "吊ピース")
                        {
                            for (int ipagePart = 0; ipagePart < listCsvPageParts.Count; ipagePart++)
                            {
                                var pagePart = listCsvPageParts.ElementAt(ipagePart);

                                if (pagePart.Selected == false)
                                {
                                    if (pagePart.PartsName == "吊りピース" || pagePart.PartsName == "吊ピース")
                                    {
                                        if (ipagePart < listCsvPageMateralType.Count)
                                        {
                                            var tmpMaterialOne = listCsvPageMateralType.ElementAt(ipagePart).MateralType;
                                            if (tmpMaterialOne == "PL")
                                            {
                                                isPL = true;
                                                break;
                                            }

                                        }
                                    }
                                }

                            }

                        }

                        // A break is forced when any checked grouping attribute differs from the
                        // page's first row. It is also forced when material or material type
                        // differs, or when size differs and isPL is false.
                        if (
                                ((checkBoxTatekata.Checked && takekata != item.takekata) ||
                                (checkBoxShipTo.Checked && shipto != item.shipto) ||
                                (checkBoxCategory.Checked && category != item.Category) ||
                                (checkBoxPaint.Checked && paintName != item.paintName) ||
                                (checkBoxGroup.Checked && Group != item.Group) ||
                                (checkBoxGongQu.Checked && Koku != item.Koku) ||
                                (checkBoxSizeRef.Checked && sizeRef != item.sizeRef) ||
                                (materal != item.materal || materalType != item.materalType || (!isPL && size != item.size)))
                            )
                        {
                            PageNo++;
                            outputPageNo++;
                            // RowNo is recomputed from totalpage after AddNewPage, so the row base
                            // follows whatever page count AddNewPage leaves.
                            AddNewPage();
                            RowNo = (totalpage - 1) * ROW_IN_ONEPAGE;
                            y = 0;
                            iExtend = 0;
                        }
                        else
                        {
                            // With no attribute change, a page holds at most 15 rows: y counts
                            // rows written since the page began.
                            if (y >= 15)
                            {
                                PageNo++;
                                outputPageNo++;
                                AddNewPage();
                                RowNo = (totalpage - 1) * ROW_IN_ONEPAGE;
                                y = 0;
                                iExtend = 0;
                            }
                        }
                    }

                    // A drawing is looked up by matching the row's data name against the parts
                    // list's Mark. Only the first match is used.
                    var partCsv = listCsvParts.FirstOrDefault(c => c.Mark == item.dataName);

                    if (partCsv != null)
                    {
                        if (File.Exists(partCsv.Pdf))
                        {

                            // Each page takes at most two drawings. When a third is needed, a new
                            // page is opened and iExtend becomes 1 to count the drawing being
                            // placed on it.
                            iExtend++;

                            if (iExtend > 2)
                            {
                                PageNo++;
                                outputPageNo++;
                                AddNewPage();
                                RowNo = (totalpage - 1) * ROW_IN_ONEPAGE;
                                y = 0;
                                iExtend = 1;
                            }

                            // A null image, from a missing converter or a failed rasterization,
                            // simply leaves no drawing, but the page break above has already
                            // happened.
                            var image = Convert2Image(partCsv.Pdf);

                            if (image != null)
                            {
                                AddImage2Page(PageNo, image, worksheet);
                            }
                        }
                    }
                
                    // The first row of each page writes that page's header using outputPageNo. It
                    // also captures this row's attributes as the baseline for the break checks.
                    if (y == 0)
                    {
                        UpdateHeader(totalpage, item, outputPageNo);
                        takekata = item.takekata;
                        shipto = item.shipto;
                        category = item.Category;
                        paintName = item.paintName;
                        Group = item.Group;
                        materal = item.materal;
                        size = item.size;
                        materalType = item.materalType;
                        Koku = item.Koku;
                        sizeRef = item.sizeRef;
                        bFirstItem = false;
                    }

                    worksheet[RowNo + CONST_ROW_OFFSET, 0] = item.dataName;
                    // All dots are removed from the material text, so "SS.400" is written as
                    // "SS400".
                    worksheet[RowNo + CONST_ROW_OFFSET, 1] = item.materal.Replace(".", "");
                    worksheet[RowNo + CONST_ROW_OFFSET, 2] = item.materalType + "-" + item.size;
                    try
                    {
                        // The length is truncated toward zero, not rounded. "1234.7" becomes 1234,
                        // and "0.4" becomes 0, which is shown as a blank cell. Unparseable values
                        // are also blank.
                        int Length = (int)Convert.ToDouble(item.Length);
                        if (Length == 0)
                        {
                            worksheet[RowNo + CONST_ROW_OFFSET, 4] = "";
                        }
                        else
                        {
                            worksheet[RowNo + CONST_ROW_OFFSET, 4] = Length;
                        }
                    }
                    catch
                    {
                        worksheet[RowNo + CONST_ROW_OFFSET, 4] = "";
                    }
                    worksheet[RowNo + CONST_ROW_OFFSET, 5] = item.Joint;
                    worksheet[RowNo + CONST_ROW_OFFSET, 6] = item.count;
                    worksheet[RowNo + CONST_ROW_OFFSET, 7] = item.PartName;

                    try
                    {
                        double unitW = Convert.ToDouble(item.UnitWeight);
                        // The unit weight is written as text with two decimals, so 12.345 becomes
                        // "12.35" under the current culture. A value that cannot be converted
                        // leaves the cell empty.
                        worksheet[RowNo + CONST_ROW_OFFSET, 8] = unitW.ToString("F2");
                    }
                    catch
                    {
                        worksheet[RowNo + CONST_ROW_OFFSET, 8] = "";
                    }

                    worksheet[RowNo + CONST_ROW_OFFSET, 10] = item.remark;

                    // mapRow2Base is keyed by absolute worksheet row, and only the first row
                    // written at a given row index is recorded. The base list is copied into a new
                    // list before it is stored.
                    if (!mapRow2Base.ContainsKey(RowNo + CONST_ROW_OFFSET))
                    {
                        if (item.baseObj != null)
                        {
                            List<CsvBaseObj> baseObjList = new List<CsvBaseObj>();
                            baseObjList.AddRange(item.baseObj);
                            mapRow2Base.Add(RowNo + CONST_ROW_OFFSET, baseObjList);

                            foreach (var baseobj in baseObjList)
                            {
                                MasterObj tmpmasterObj = listMasterObj.Where(x => x.guid == baseobj.UniqueKey).FirstOrDefault();
                                if (tmpmasterObj != null)
                                {
                                    // Each source record whose guid matches gets a page label made
                                    // of the prefix box text and the printed page number, so "P"
                                    // and 12 give "P12". SaveMasterCsvFile later writes these
                                    // labels out.
                                    tmpmasterObj.PageNo = comboBoxPagePrefix.Text + outputPageNo.ToString();
                                }

                            }
                        }
                    }

                    y++;
                    // y counts rows on the current page, while RowNo is the running row base
                    // across pages. Both advance together.
                    RowNo++;

                    Console.WriteLine("--------------------");
                }

            }
        }

        /// <summary>
        /// Writes one same-page group, starting on a fresh page unless nothing has been written
        /// yet. Breaks come only from changes in the checked grouping attributes, from 15 rows, or
        /// from a third drawing. Material and size are not compared, because the caller already
        /// grouped these rows by them. The ref parameters carry the page counters and first-item
        /// flag back to the caller.
        /// </summary>
        private void InsertPage(List<OutputObj> listSamePart, ref bool bFirstItem, ref int PageNo, ref int outputPageNo)
        {
            var worksheet = reoGridControl1.CurrentWorksheet;

            // These baseline attributes are local, so they start empty on every call and are not
            // shared with the caller's copies.
            string takekata = "";
            string shipto = "";
            string category = "";
            string paintName = "";
            string Group = "";
            string materal = "";
            string size = "";
            string materalType = "";
            string Koku = "";
            string sizeRef = "";

            int indexOne = 0;
            int y = 0;

            int RowNo = (totalpage - 1) * ROW_IN_ONEPAGE;
            int iExtend = 0;

            // Gives each group its own page unless this group holds the very first row of the run,
            // which reuses the existing page.
            if (!bFirstItem)
            {
                PageNo++;
                outputPageNo++;
                AddNewPage();
            }

            RowNo = (totalpage - 1) * ROW_IN_ONEPAGE;
            y = 0;
            iExtend = 0;

            foreach (var item in listSamePart)
            {
                indexOne++;
                // The first row of the group never triggers a break check because the page was
                // just opened or is the initial page.
                if (indexOne > 1)
                {

                    if (
                        ((checkBoxTatekata.Checked && takekata != item.takekata) ||
                        (checkBoxShipTo.Checked && shipto != item.shipto) ||
                        (checkBoxCategory.Checked && category != item.Category) ||
                        (checkBoxPaint.Checked && paintName != item.paintName) ||
                        (checkBoxGroup.Checked && Group != item.Group) ||
                        (checkBoxGongQu.Checked && Koku != item.Koku) ||
                        (checkBoxSizeRef.Checked && sizeRef != item.sizeRef)
                        )
                    )
                    {
                        PageNo++;
                        outputPageNo++;
                        AddNewPage();
                        RowNo = (totalpage - 1) * ROW_IN_ONEPAGE;
                        y = 0;
                        iExtend = 0;
                    }
                    else
                    {
                        if (y >= 15)
                        {
                            PageNo++;
                            outputPageNo++;
                            AddNewPage();
                            RowNo = (totalpage - 1) * ROW_IN_ONEPAGE;
                            y = 0;
                            iExtend = 0;
                        }
                    }
                }

                // The drawing lookup and two-per-page rule match the caller's: a third drawing
                // opens a new page and restarts the count at 1.
                var partCsv = listCsvParts.FirstOrDefault(c => c.Mark == item.dataName);

                if (partCsv != null)
                {
                    if (File.Exists(partCsv.Pdf))
                    {
                        iExtend++;

                        if (iExtend > 2)
                        {
                            PageNo++;
                            outputPageNo++;
                            AddNewPage();
                            RowNo = (totalpage - 1) * ROW_IN_ONEPAGE;
                            y = 0;
                            iExtend = 1;
                        }

                        var image = Convert2Image(partCsv.Pdf);

                        if (image != null)
                        {
                            AddImage2Page(PageNo, image, worksheet);
                        }
                    }
                }

                // Header and baseline capture happen on the first row of each page. Clearing
                // bFirstItem here also tells the caller that something has been written.
                if (y == 0)
                {
                    UpdateHeader(totalpage, item, outputPageNo);
                    takekata = item.takekata;
                    shipto = item.shipto;
                    category = item.Category;
                    paintName = item.paintName;
                    Group = item.Group;
                    materal = item.materal;
                    size = item.size;
                    materalType = item.materalType;
                    Koku = item.Koku;
                    sizeRef = item.sizeRef;

                    bFirstItem = false;
                }

                worksheet[RowNo + CONST_ROW_OFFSET, 0] = item.dataName;
                worksheet[RowNo + CONST_ROW_OFFSET, 1] = item.materal.Replace(".", "");
                worksheet[RowNo + CONST_ROW_OFFSET, 2] = item.materalType + "-" + item.size;

                try
                {
                    // Same truncation rule as in the caller: a zero or unparseable length leaves
                    // the cell blank.
                    int Length = (int)Convert.ToDouble(item.Length);
                    if (Length == 0)
                    {
                        worksheet[RowNo + CONST_ROW_OFFSET, 4] = "";
                    }
                    else
                    {
                        worksheet[RowNo + CONST_ROW_OFFSET, 4] = Length;
                    }
                }
                catch
                {
                    worksheet[RowNo + CONST_ROW_OFFSET, 4] = "";
                }
                worksheet[RowNo + CONST_ROW_OFFSET, 5] = item.Joint;
                worksheet[RowNo + CONST_ROW_OFFSET, 6] = item.count;
                worksheet[RowNo + CONST_ROW_OFFSET, 7] = item.PartName;
                try
                {
                    double unitW = Convert.ToDouble(item.UnitWeight);
                    worksheet[RowNo + CONST_ROW_OFFSET, 8] = unitW.ToString("F2");
                }
                catch
                {
                    worksheet[RowNo + CONST_ROW_OFFSET, 8] = "";
                }

                worksheet[RowNo + CONST_ROW_OFFSET, 10] = item.remark;

                // Only the first row written at a given worksheet row is mapped, and matching
                // master records receive the prefix-plus-page label.
                if (!mapRow2Base.ContainsKey(RowNo + CONST_ROW_OFFSET))
                {
                    if (item.baseObj != null)
                    {

                        List<CsvBaseObj> baseObjList = new List<CsvBaseObj>();
                        baseObjList.AddRange(item.baseObj);
                        mapRow2Base.Add(RowNo + CONST_ROW_OFFSET, baseObjList);

                        foreach (var baseobj in baseObjList)
                        {
                            MasterObj tmpmasterObj = listMasterObj.Where(x => x.guid == baseobj.UniqueKey).FirstOrDefault();
                            if (tmpmasterObj != null)
                            {
                                tmpmasterObj.PageNo = comboBoxPagePrefix.Text + outputPageNo.ToString();
                            }

                        }
                    }
                }

                y++;
                RowNo++;

                Console.WriteLine("--------------------");
            }
        }

        /// <summary>
        /// Converts a DXF to an image by running an external console converter with a script from
        /// the dxf2pdf folder. It then rasterizes the PDF that the script leaves beside the input.
        /// It returns null without running anything when the executable is not found.
        /// </summary>
        private Image ConvertDxf2Image(string inputDxfPath)
        {
            Image image = null;

            string accoreconsolePath = @"C:\Program Files\Autodesk\DWG TrueView 2022 - English\accoreconsole.exe";
            // A non-empty text box replaces the default executable path with accoreconsole.exe
            // inside the given folder.
            if(textBox2.Text!="")
            {
                accoreconsolePath=Path.Combine(textBox2.Text, "accoreconsole.exe");
            }

            if (File.Exists(accoreconsolePath))
            {

                // The arguments pass the input drawing with /i and the script path with /s. Both
                // are quoted so that paths containing spaces survive.
                string arguments = " /i " + "\"" + inputDxfPath + "\"" + "";
                arguments += " ";
                arguments += " /s ";
                arguments += "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dxf2pdf\\dxf2pdf") + "\"";

                Process process = new Process();
                process.StartInfo = new ProcessStartInfo()
                {
                    FileName = accoreconsolePath,
                    Arguments = arguments,
                    WorkingDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dxf2pdf"),
                    WindowStyle = ProcessWindowStyle.Hidden
                    
                };
                Console.WriteLine(arguments);
                process.Start(); //Processの起動
                // Waits for the converter to exit so the PDF exists before it is read. No exit
                // code or timeout is checked.
                process.WaitForExit();
                process.Dispose();


                // The expected output name is the input name plus "-Model.pdf" in the same folder,
                // so "parts\A1.dxf" is read back as "parts\A1-Model.pdf".
                string filenamePdf = Path.GetFileNameWithoutExtension(inputDxfPath);
                filenamePdf=filenamePdf + "-Model.pdf";


                filenamePdf =Path.Combine(Path.GetDirectoryName(inputDxfPath), filenamePdf);

                
                image = ConvertPdf2Image(filenamePdf);

                // The intermediate PDF is removed once rasterized. If rasterization failed,
                // ConvertPdf2Image has already shown the error and returned null.
                File.Delete(filenamePdf);
            }

            return image;
        }

        /// <summary>
        /// Only a ".pdf" extension, in any letter case, goes to Ghostscript directly. Every other
        /// extension is treated as DXF.
        /// </summary>
        private Image Convert2Image(string inputPath)
        {
            if (String.Compare(Path.GetExtension(inputPath), ".pdf", true) == 0)
            {
                return  ConvertPdf2Image(inputPath);
            }
            else
            {
                return ConvertDxf2Image(inputPath);
            }
        }

        /// <summary>
        /// Rasterizes only the first page at 96 dpi through Ghostscript. On any exception it shows
        /// the message in a dialog and returns null.
        /// </summary>
        private Image ConvertPdf2Image(string inputPdfPath)
        {
            Image image=null;
            try
            {
                using (var rasterizer = new GhostscriptRasterizer())
                using (var pdfStream = File.Open(inputPdfPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    rasterizer.Open(pdfStream);

                    image = rasterizer.GetPage(96, 1);
                    // Closing the pdf file.
                    pdfStream.Close();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

            return image;
        }

        /// <summary>
        /// Builds the workbook name from the short name, a fixed marker and the page prefix with
        /// either the single start page or a start-end range. It saves the grid into the Output
        /// folder under the current directory, then writes the master CSV.
        /// </summary>
        private void buttonSaveResult_Click(object sender, EventArgs e)
        {
            int iStart = 1;

            if (textBoxPageNo.Text != "")
            {
                iStart = Int32.TryParse(textBoxPageNo.Text, out int start) ? start : 1;
            }

            // The end number counts inclusively from the start. A start of 5 with 3 pages gives 7,
            // so with prefix "P" the name ends in "P5-P7.xlsx".
            int iEnd = iStart + totalpage - 1;

            string fileName = "";
            if (totalpage > 1)
            {
                fileName = comboBoxShortName.Text + "(部品)" + comboBoxPagePrefix.Text + iStart.ToString() + "-" + comboBoxPagePrefix.Text + iEnd.ToString() + ".xlsx";
            }
            else
            {
                fileName = comboBoxShortName.Text + "(部品)" + comboBoxPagePrefix.Text + iStart.ToString() + ".xlsx";
            }

            string ouputDir = Path.Combine(Environment.CurrentDirectory, "Output");

            if (!Directory.Exists(ouputDir))
            {
                // The folder is created on first save, so the save itself does not fail on a
                // missing directory.
                Directory.CreateDirectory(ouputDir);
            }

            ouputDir = Path.Combine(ouputDir, fileName);

            SaveResultFile(ouputDir);

            // The master CSV is saved after the workbook, and it carries the page labels that were
            // stamped onto master records during layout.
            SaveMasterCsvFile();

            MessageBox.Show("ファイルを保存しました");
        }
    }
}
