/*
 * Lays out purchase-order rows from a list of OutputObj on the current ReoGrid worksheet, page by
 * page, in an order the user chooses. Items are first split into blocks by the part-name order in
 * listBoxPartNameOfPageOrder. Each block is sorted by the checked grouping keys, then material,
 * material type and size. Rows are written while the key values of the current page are tracked. A
 * changed key, a full page, a third drawing or the end of a block calls AddNewPage, and the row
 * position is then recomputed from totalpage. Parts set up for merging are pulled out and handed
 * to InsertPage before the item that triggered them.
 */
using PurchaseOrderCreater;
using unvell.ReoGrid;
using CsvHelper;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.Graphics;
using unvell.ReoGrid.Rendering;

namespace PurchaseOrderCreater
{
    /// <summary>
    /// 購買指図書ページカッター
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Row within a page where the first data row sits. Every row written here, and every row
        /// SortInPage reads back, is offset by this from the page's start row.
        /// </summary>
        const int CONST_ROW_OFFSET = 11;

        /// <summary>
        /// 給付情報の入ったCsvから集計したデータを出力します。
        /// </summary>
        /// <param name="objList"></param>
        private void UpdateDataToExcel_WithPageOrder(List<OutputObj> objList, bool fromcsv)
        {
            // grid receives every cell write made by this method.
            var grid = reoGridControl1.CurrentWorksheet;

            // no and pageno both advance at every page break. no is passed to AddImage2Page and
            // InsertPage; pageno goes to the header and into the PageNo of master rows.
            int no = 1;
            int pageno = 1;
            int RowNo = 0, y = 0;
            // A blank box leaves the start page at 1, and text that does not parse also falls back
            // to 1. For example, "12" starts at page 12 and "x" starts at page 1.
            if (textBoxPageNo.Text != "")
            {
                pageno = int.TryParse(textBoxPageNo.Text, out int start) ? start : 1;
            }


            // Builds the sort keys in priority order. Each checked box adds its key in this fixed
            // sequence, and material, material type and size are always appended last, so
            // listOrderCand holds between 3 and 10 names. With Category and Group checked, the
            // order is Category, Group, materal, materalType, size.
            Dictionary<string, Func<OutputObj, IComparable>> mapClass2Obj = new Dictionary<string, Func<OutputObj, IComparable>>();
            List<string> listOrderCand = new List<string>();
            if (checkBoxCategory.Checked)
            {
                mapClass2Obj.Add("Category", c => c.Category);
                listOrderCand.Add("Category");
            }
            if (checkBoxGroup.Checked)
            {
                mapClass2Obj.Add("Group", c => c.Group);
                listOrderCand.Add("Group");
            }
            if (checkBoxGongQu.Checked)
            {
                mapClass2Obj.Add("Koku", c => c.Koku);
                listOrderCand.Add("Koku");
            }
            if (checkBoxTatekata.Checked)
            {
                mapClass2Obj.Add("takekata", c => c.takekata);
                listOrderCand.Add("takekata");
            }
            if (checkBoxShipTo.Checked)
            {
                mapClass2Obj.Add("shipto", c => c.shipto);
                listOrderCand.Add("shipto");
            }
            if (checkBoxPaint.Checked)
            {
                mapClass2Obj.Add("paintName", c => c.paintName);
                listOrderCand.Add("paintName");
            }
            if (checkBoxSizeRef.Checked)
            {
                mapClass2Obj.Add("sizeRef", c => c.sizeRef);
                listOrderCand.Add("sizeRef");
            }
            mapClass2Obj.Add("materal", c => c.materal);
            listOrderCand.Add("materal");
            mapClass2Obj.Add("materalType", c => c.materalType);
            listOrderCand.Add("materalType");
            mapClass2Obj.Add("size", c => c.size);
            listOrderCand.Add("size");

            var listOrderedList = new List<List<OutputObj>>();

            // Makes one block per listed part name, in list order. A name with no items makes no
            // block, and a name listed twice puts its items into two blocks.
            foreach (string partname in listBoxPartNameOfPageOrder.Items)
            {
                List<OutputObj> partnameList = objList.Where(c => c.PartName == partname).ToList();
                if (partnameList.Count > 0)
                {
                    listOrderedList.Add(partnameList);
                }
            }

            // Items whose part name is not in the list form one final block, so they always come
            // after the listed parts.
            var listOtherList = objList.Where(c => listBoxPartNameOfPageOrder.Items.Contains(c.PartName) == false).ToList();
            if (listOtherList != null && listOtherList.Count > 0)
            {
                listOrderedList.Add(listOtherList);
            }

            // count and num let the code break the page between blocks but not after the last
            // block.
            int count = listOrderedList.Count;
            int num = 0;

            foreach (var partnameList in listOrderedList)
            {
                num++;
                List<OutputObj> sortedList = null;
                // The case is picked by how many keys were collected. Each chain ends with
                // PartName under CustomComparer, so items equal on every key still get a set
                // order. Since 3 to 10 keys are always collected, one of cases 3 to 10 fills
                // sortedList.
                switch (listOrderCand.Count)
                {
                    case 1:
                        sortedList = partnameList.OrderBy(mapClass2Obj[listOrderCand[0]])
                       .ThenBy(c => c.PartName, new CustomComparer()).ToList();
                        break;
                    case 2:
                        sortedList = partnameList.OrderBy(mapClass2Obj[listOrderCand[0]])
                       .ThenBy(mapClass2Obj[listOrderCand[1]])
                       .ThenBy(c => c.PartName, new CustomComparer()).ToList();
                        break;
                    case 3:
                        sortedList = partnameList.OrderBy(mapClass2Obj[listOrderCand[0]])
                       .ThenBy(mapClass2Obj[listOrderCand[1]])
                       .ThenBy(mapClass2Obj[listOrderCand[2]])
                       .ThenBy(c => c.PartName, new CustomComparer()).ToList();
                        break;
                    case 4:
                        sortedList = partnameList.OrderBy(mapClass2Obj[listOrderCand[0]])
                       .ThenBy(mapClass2Obj[listOrderCand[1]])
                       .ThenBy(mapClass2Obj[listOrderCand[2]])
                       .ThenBy(mapClass2Obj[listOrderCand[3]])
                       .ThenBy(c => c.PartName, new CustomComparer()).ToList();
                        break;
                    case 5:
                        sortedList = partnameList.OrderBy(mapClass2Obj[listOrderCand[0]])
                       .ThenBy(mapClass2Obj[listOrderCand[1]])
                       .ThenBy(mapClass2Obj[listOrderCand[2]])
                       .ThenBy(mapClass2Obj[listOrderCand[3]])
                       .ThenBy(mapClass2Obj[listOrderCand[4]])
                       .ThenBy(c => c.PartName, new CustomComparer()).ToList();
                        break;
                    case 6:
                        sortedList = partnameList.OrderBy(mapClass2Obj[listOrderCand[0]])
                       .ThenBy(mapClass2Obj[listOrderCand[1]])
                       .ThenBy(mapClass2Obj[listOrderCand[2]])
                       .ThenBy(mapClass2Obj[listOrderCand[3]])
                       .ThenBy(mapClass2Obj[listOrderCand[4]])
                       .ThenBy(mapClass2Obj[listOrderCand[5]])
                       .ThenBy(c => c.PartName, new CustomComparer()).ToList();
                        break;
                    case 7:
                        sortedList = partnameList.OrderBy(mapClass2Obj[listOrderCand[0]])
                       .ThenBy(mapClass2Obj[listOrderCand[1]])
                       .ThenBy(mapClass2Obj[listOrderCand[2]])
                       .ThenBy(mapClass2Obj[listOrderCand[3]])
                       .ThenBy(mapClass2Obj[listOrderCand[4]])
                       .ThenBy(mapClass2Obj[listOrderCand[5]])
                       .ThenBy(mapClass2Obj[listOrderCand[6]])
                       .ThenBy(c => c.PartName, new CustomComparer()).ToList();
                        break;
                    case 8:
                        sortedList = partnameList.OrderBy(mapClass2Obj[listOrderCand[0]])
                      .ThenBy(mapClass2Obj[listOrderCand[1]])
                      .ThenBy(mapClass2Obj[listOrderCand[2]])
                      .ThenBy(mapClass2Obj[listOrderCand[3]])
                      .ThenBy(mapClass2Obj[listOrderCand[4]])
                      .ThenBy(mapClass2Obj[listOrderCand[5]])
                      .ThenBy(mapClass2Obj[listOrderCand[6]])
                      .ThenBy(mapClass2Obj[listOrderCand[7]])
                      .ThenBy(c => c.PartName, new CustomComparer()).ToList();
                        break;
                    case 9:
                        sortedList = partnameList.OrderBy(mapClass2Obj[listOrderCand[0]])
                      .ThenBy(mapClass2Obj[listOrderCand[1]])
                      .ThenBy(mapClass2Obj[listOrderCand[2]])
                      .ThenBy(mapClass2Obj[listOrderCand[3]])
                      .ThenBy(mapClass2Obj[listOrderCand[4]])
                      .ThenBy(mapClass2Obj[listOrderCand[5]])
                      .ThenBy(mapClass2Obj[listOrderCand[6]])
                      .ThenBy(mapClass2Obj[listOrderCand[7]])
                      .ThenBy(mapClass2Obj[listOrderCand[8]])
                      .ThenBy(c => c.PartName, new CustomComparer()).ToList();
                        break;
                    case 10:
                        sortedList = partnameList.OrderBy(mapClass2Obj[listOrderCand[0]])
                      .ThenBy(mapClass2Obj[listOrderCand[1]])
                      .ThenBy(mapClass2Obj[listOrderCand[2]])
                      .ThenBy(mapClass2Obj[listOrderCand[3]])
                      .ThenBy(mapClass2Obj[listOrderCand[4]])
                      .ThenBy(mapClass2Obj[listOrderCand[5]])
                      .ThenBy(mapClass2Obj[listOrderCand[6]])
                      .ThenBy(mapClass2Obj[listOrderCand[7]])
                      .ThenBy(mapClass2Obj[listOrderCand[8]])
                      .ThenBy(mapClass2Obj[listOrderCand[9]])
                      .ThenBy(c => c.PartName, new CustomComparer()).ToList();
                        break;
                }

                // Key values of the page being filled. They start empty, are set from the first
                // item written on each page (when y is 0), and are compared with later items to
                // decide page breaks.
                string takekata = "";
                string shipto = "";
                string Category = "";
                string paintName = "";
                string Group = "";
                string materal = "";
                string size = "";
                string materalType = "";
                string Koku = "";
                string sizeRef = "";


                // Stays true until the first row of this block is written, so the first item never
                // goes through the break check.
                bool newpage = true;

                //最大行数は15行
                RowNo = (totalpage - 1) * ROW_IN_ONEPAGE; //y=0 RowNo=10,20
                // Counts the items on the current page that brought a drawing image.
                int pagecontinuecount = 0;

                // Collects merge-target items across loop passes; it is emptied after each output.
                List<OutputObj> grouptarget = new List<OutputObj>();

                int mergeidx = 0;
                foreach (var item in sortedList)
                {
                    mergeidx++;
                    // Items already placed through the merge path carry SamePageFlag and are
                    // skipped here.
                    if (item.SamePageFlag == false)
                    {
                        #region まとめて
                        //まとめて出力できるか
                        var mergeSettings = listCsvPageParts.Where(c => c.Merge == true).ToList();

                        // For each part setting with Merge on, the entry at the same index in
                        // listCsvPageMateralType is fetched, so ElementAt throws if that list is
                        // shorter. Matching items have that part name, material type "PL", the
                        // current item's group and no flag yet. Flagging them keeps them out of
                        // the normal row path below.
                        foreach (var sameSetting in mergeSettings)
                        {
                            if (sameSetting != null)
                            {
                                int index = listCsvPageParts.IndexOf(sameSetting);
                                CsvPageMateralType sameMatela = listCsvPageMateralType.ElementAt(index);
                                if (sameSetting != null && sameMatela != null)
                                {
                                    var insert = sortedList.Where(c => c.PartName == sameSetting.PartsName && c.materalType == "PL" && c.Group == item.Group && c.SamePageFlag == false).ToList();
                                    foreach (var i in insert)
                                    {
                                        i.SamePageFlag = true;
                                        grouptarget.Add(i);
                                    }
                                }
                            }
                        }

                        // ここでTarget出力
                        if (grouptarget.Count() > 0)
                        {
                            // Every collected item has material type "PL", so group.Max yields
                            // "PL". The test therefore only asks whether some material-type
                            // setting is "PL": if none is, the group is split by material and each
                            // part goes to InsertPage on its own; otherwise the whole group goes
                            // at once.
                            foreach (var group in grouptarget.GroupBy(g => g.Group))
                            {
                                Console.WriteLine(group.Key);
                                if (listCsvPageMateralType.Where(c => c.MateralType == group.Max(o => o.materalType)).FirstOrDefault() == null)
                                {
                                    foreach (var group2 in group.GroupBy(g => g.materal))
                                    {
                                        InsertPage(group2.ToList(), ref newpage, ref no, ref pageno);
                                    }
                                }
                                else
                                {
                                    InsertPage(group.ToList(), ref newpage, ref no, ref pageno);
                                }
                            }
                            grouptarget.Clear();
                            // Setting y to 15 makes the next regular row on a page already in use
                            // hit the y >= 15 branch and start a new page.
                            y = 15; // 同ページの後の行は次のページから
                        }
                        // Checked again because the merge step above may have flagged the current
                        // item itself. In that case it was already output through InsertPage.
                        if (item.SamePageFlag == false)
                        {

                            #region ページにおさまる高さかどうかで差を入れる。


                            if (newpage == false)
                            {
                                // 吊ピースなら
                                bool sameFlag = false;

                                // For hanging pieces, sameFlag turns on when an unselected part
                                // setting with the same name has "PL" at the matching index in
                                // listCsvPageMateralType. The index guard keeps the read within
                                // that list.
                                if (item.PartName == "吊りピース" || item.PartName == "吊ピース")
                                {
                                    for (int i = 0; i < this.listCsvPageParts.Count; i++)
                                    {
                                        CsvPageParts csv = this.listCsvPageParts.ElementAt(i);
                                        if (csv.Selected == false)
                                        {
                                            // 吊ピースで板のときだけ
                                            if (csv.PartsName == "吊りピース" || csv.PartsName == "吊ピース")
                                            {
                                                if (i < listCsvPageMateralType.Count && listCsvPageMateralType.ElementAt(i).MateralType == "PL")
                                                {
                                                    sameFlag = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                // A new page starts when any checked key, the material or the
                                // material type differs from the values held for this page. A size
                                // change also starts one unless sameFlag is set. For example, if
                                // the page began with size 9, an item of size 12 opens a new page,
                                // except for a hanging piece with sameFlag.
                                if (
                                    (checkBoxTatekata.Checked && takekata != item.takekata)
                                    || (checkBoxShipTo.Checked && shipto != item.shipto)
                                    || (checkBoxCategory.Checked && Category != item.Category)
                                    || (checkBoxPaint.Checked && paintName != item.paintName)
                                    || (checkBoxGroup.Checked && Group != item.Group)
                                    || (checkBoxGongQu.Checked && Koku != item.Koku) || (checkBoxSizeRef.Checked && sizeRef != item.sizeRef)
                                    || (materal != item.materal || materalType != item.materalType || ((sameFlag == false) && size != item.size)))
                                {
                                    // Each break advances both counters, calls AddNewPage, then
                                    // resets RowNo from totalpage along with y and the drawing
                                    // count. All four break sites in this method follow that same
                                    // sequence.
                                    no++;   //行番号（総行数）
                                    pageno++;
                                    AddNewPage();
                                    RowNo = (totalpage - 1) * ROW_IN_ONEPAGE;   //Excelの○行目-20いくつ？
                                    y = 0;  //1ページの行数
                                    pagecontinuecount = 0;
                                }
                                else if (y >= 15)
                                {
                                    // No key changed, but the page already holds 15 rows, so the
                                    // row moves to a new page.
                                    no++;
                                    pageno++;
                                    AddNewPage();
                                    RowNo = (totalpage - 1) * ROW_IN_ONEPAGE;
                                    y = 0;
                                    pagecontinuecount = 0;
                                }
                            }


                            // 図面をちゃんと把握してる？
                            var partCsv = listCsvParts.Where(c => c.Mark == item.dataName && c.PartsName == item.PartName).FirstOrDefault();
                            // An image is added only when a drawing record matches the item's mark
                            // and part name and its PDF file exists.
                            if (partCsv != null && File.Exists(partCsv.Pdf))
                            {
                                {
                                    pagecontinuecount++;

                                    // At most two drawings share a page. The third forces a break,
                                    // and the counter restarts at 1 because this item's image
                                    // lands on the new page.
                                    if (pagecontinuecount > 2)
                                    {
                                        no++;
                                        pageno++;
                                        AddNewPage();
                                        RowNo = (totalpage - 1) * ROW_IN_ONEPAGE;
                                        y = 0;
                                        pagecontinuecount = 1;
                                    }
                                }
                                Image img = Convert2Image(partCsv.Pdf);
                                // A null image from Convert2Image skips only the picture; the row
                                // is still written.
                                if (img != null)
                                    AddImage2Page(no, img, grid);
                            }
                            // y of 0 means this is the first row on the page. The header is filled
                            // here, and the page's key values are captured for later comparisons.
                            if (y == 0)
                            {
                                UpdateHeader(totalpage, item, pageno);
                                takekata = item.takekata;
                                shipto = item.shipto;
                                Category = item.Category;
                                paintName = item.paintName;
                                Group = item.Group;
                                materal = item.materal;
                                size = item.size;
                                materalType = item.materalType;
                                Koku = item.Koku;
                                sizeRef = item.sizeRef;
                                newpage = false;
                            }
                            // Columns 3 and 9 are not written. Column 1 drops every "." from the
                            // material, and column 2 joins type and size with "-".
                            grid[RowNo + CONST_ROW_OFFSET, 0] = item.dataName;
                            grid[RowNo + CONST_ROW_OFFSET, 1] = item.materal.Replace(".", "");
                            grid[RowNo + CONST_ROW_OFFSET, 2] = item.materalType + "-" + item.size;
                            try
                            {
                                int itemlength = (int)System.Convert.ToDouble(item.Length);
                                if (itemlength == 0)
                                {
                                    grid[RowNo + CONST_ROW_OFFSET, 4] = "";
                                }
                                else
                                {
                                    grid[RowNo + CONST_ROW_OFFSET, 4] = itemlength;
                                }
                            }
                            catch
                            {
                                grid[RowNo + CONST_ROW_OFFSET, 4] = "";
                            }
                            grid[RowNo + CONST_ROW_OFFSET, 5] = item.Joint;
                            grid[RowNo + CONST_ROW_OFFSET, 6] = item.count;
                            grid[RowNo + CONST_ROW_OFFSET, 7] = item.PartName;
                            try
                            {
                                double unitW = Convert.ToDouble(item.UnitWeight);
                                // Unit weight is stored as text with two decimals, so 12.5 becomes
                                // "12.50". A value that does not parse leaves the cell blank.
                                grid[RowNo + CONST_ROW_OFFSET, 8] = unitW.ToString("F2");
                            }
                            catch
                            {
                                grid[RowNo + CONST_ROW_OFFSET, 8] = "";
                            }
                            grid[RowNo + CONST_ROW_OFFSET, 10] = item.remark;
                            // The ContainsKey guard means only the first item written to a row
                            // records its base objects. Each base object then stamps the prefix
                            // plus page number on the first master row that has a null PageNo and
                            // the same No. For example, prefix "A" on page 3 gives "A3".
                            if (!mapRow2Base.ContainsKey(RowNo + CONST_ROW_OFFSET) && item.baseObj != null)
                            {
                                var baselist = new List<CsvBaseObj>();
                                baselist.AddRange(item.baseObj);
                                mapRow2Base.Add(RowNo + CONST_ROW_OFFSET, baselist);
                                foreach (var baseobj in baselist)
                                {
                                    var mobj = listMasterObj.Where(row => row.PageNo == null && row.No == baseobj.No).FirstOrDefault();
                                    if (mobj != null)
                                    {
                                        mobj.PageNo = comboBoxPagePrefix.Text + pageno;
                                    }
                                }
                            }
                            // y counts rows on this page, while RowNo is the row offset on the
                            // worksheet.
                            y++;
                            RowNo++;
                            Console.WriteLine("--------------------");
                            #endregion
                        }
                        #endregion
                    }
                }
                //最後に改ページ
                if (num < count)
                {
                    // A page break is forced between blocks, so each part-name block starts on its
                    // own page.
                    no++;
                    pageno++;
                    AddNewPage();
                    RowNo = (totalpage - 1) * ROW_IN_ONEPAGE;
                    y = 0;
                    pagecontinuecount = 0;
                }
            }
        }
    }
}
