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
        void UpdateDataToExcel_WithoutPageOrder(List<OutputObj> objList, bool fromcsv)
        {
            var worksheet = reoGridControl1.CurrentWorksheet;

            int PageNo = 1;
            int outputPageNo = 1;
            int y = 0;
            int RowNo = 0;

            if (textBoxPageNo.Text != "")
            {
                outputPageNo = int.TryParse(textBoxPageNo.Text, out int start) ? start : 1;
            }

            List<OutputObj> tmpList = objList;
            var spk = new Dictionary<string, Func<OutputObj, IComparable>>();
            var lck = new List<string>();

            if (checkBoxCategory.Checked)
            {
                spk.Add("Category", s => s.Category);
                lck.Add("Category");
            }

            if (checkBoxGroup.Checked)
            {
                spk.Add("Group", s => s.Group);
                lck.Add("Group");
            }

            if (checkBoxGongQu.Checked)
            {
                spk.Add("Koku", s => s.Koku);
                lck.Add("Koku");
            }

            if (checkBoxTatekata.Checked)
            {
                spk.Add("takekata", s => s.takekata);
                lck.Add("takekata");
            }
            if (checkBoxShipTo.Checked)
            {
                spk.Add("shipto", s => s.shipto);
                lck.Add("shipto");
            }

            if (checkBoxPaint.Checked)
            {
                spk.Add("paintName", s => s.paintName);
                lck.Add("paintName");
            }

            if (checkBoxSizeRef.Checked)
            {
                spk.Add("sizeRef", s => s.sizeRef);
                lck.Add("sizeRef");
            }

            spk.Add("materal", s => s.materal);
            lck.Add("materal");

            spk.Add("materalType", s => s.materalType);
            lck.Add("materalType");
            spk.Add("size", s => s.size);
            lck.Add("size");

            switch (lck.Count)
            {
                case 1:
                    tmpList = tmpList.OrderBy(spk[lck[0]])
                        .ThenBy(s => s.dataName, new CustomComparer()).ToList();
                    break;
                case 2:
                    tmpList = tmpList.OrderBy(spk[lck[0]])
                        .ThenBy(spk[lck[1]])
                        .ThenBy(s => s.dataName, new CustomComparer()).ToList();
                    break;
                case 3:
                    tmpList = tmpList.OrderBy(spk[lck[0]])
                                .ThenBy(spk[lck[1]])
                                .ThenBy(spk[lck[2]])
                                .ThenBy(s => s.dataName, new CustomComparer()).ToList();
                    break;
                case 4:
                    tmpList = tmpList.OrderBy(spk[lck[0]])
                                .ThenBy(spk[lck[1]])
                                .ThenBy(spk[lck[2]])
                                .ThenBy(spk[lck[3]])
                                .ThenBy(s => s.dataName, new CustomComparer()).ToList();
                    break;
                case 5:
                    tmpList = tmpList.OrderBy(spk[lck[0]])
                                .ThenBy(spk[lck[1]])
                                .ThenBy(spk[lck[2]])
                                .ThenBy(spk[lck[3]])
                                .ThenBy(spk[lck[4]])
                                .ThenBy(s => s.dataName, new CustomComparer()).ToList();
                    break;
                case 6:
                    tmpList = tmpList.OrderBy(spk[lck[0]])
                                .ThenBy(spk[lck[1]])
                                .ThenBy(spk[lck[2]])
                                .ThenBy(spk[lck[3]])
                                .ThenBy(spk[lck[4]])
                                .ThenBy(spk[lck[5]])
                                .ThenBy(s => s.dataName, new CustomComparer()).ToList();
                    break;
                case 7:
                    tmpList = tmpList.OrderBy(spk[lck[0]])
                                .ThenBy(spk[lck[1]])
                                .ThenBy(spk[lck[2]])
                                .ThenBy(spk[lck[3]])
                                .ThenBy(spk[lck[4]])
                                .ThenBy(spk[lck[5]])
                                .ThenBy(spk[lck[6]])
                                .ThenBy(s => s.dataName, new CustomComparer()).ToList();
                    break;
                case 8:
                    tmpList = tmpList.OrderBy(spk[lck[0]])
                                .ThenBy(spk[lck[1]])
                                .ThenBy(spk[lck[2]])
                                .ThenBy(spk[lck[3]])
                                .ThenBy(spk[lck[4]])
                                .ThenBy(spk[lck[5]])
                                .ThenBy(spk[lck[6]])
                                .ThenBy(spk[lck[7]])
                                .ThenBy(s => s.dataName, new CustomComparer()).ToList();
                    break;
                case 9:
                    tmpList = tmpList.OrderBy(spk[lck[0]])
                                .ThenBy(spk[lck[1]])
                                .ThenBy(spk[lck[2]])
                                .ThenBy(spk[lck[3]])
                                .ThenBy(spk[lck[4]])
                                .ThenBy(spk[lck[5]])
                                .ThenBy(spk[lck[6]])
                                .ThenBy(spk[lck[7]])
                                .ThenBy(spk[lck[8]])
                                .ThenBy(s => s.dataName, new CustomComparer()).ToList();
                    break;
                case 10:
                    tmpList = tmpList.OrderBy(spk[lck[0]])
                                .ThenBy(spk[lck[1]])
                                .ThenBy(spk[lck[2]])
                                .ThenBy(spk[lck[3]])
                                .ThenBy(spk[lck[4]])
                                .ThenBy(spk[lck[5]])
                                .ThenBy(spk[lck[6]])
                                .ThenBy(spk[lck[7]])
                                .ThenBy(spk[lck[8]])
                                .ThenBy(spk[lck[9]])
                                .ThenBy(s => s.dataName, new CustomComparer()).ToList();
                    break;
            }


            foreach (OutputObj item in tmpList)
            {
                Console.WriteLine(item.dataName);
            }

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
            bool bFirstItem=true;

            RowNo = (totalpage - 1) * ROW_IN_ONEPAGE;
            int iExtend = 0;

            List<OutputObj> tmpSamePageObj = new List<OutputObj>();

            foreach (OutputObj item in tmpList)
            {
                if (item.SamePageFlag)
                {
                    continue;
                }

                var tmpPageConfig = listCsvPageParts.Where(c => c.PartsName == item.PartName && c.Length == item.Length).ToList<CsvPageParts>();

                foreach (var item2 in tmpPageConfig)
                {
                    CsvPageParts tmpsamepageItem = item2;
                    if (tmpsamepageItem != null)
                    {
                        int indexPageConfig = listCsvPageParts.IndexOf(tmpsamepageItem);
                        var tmpSpageMaterialType = listCsvPageMateralType.ElementAt(indexPageConfig);

                        if (tmpsamepageItem != null && tmpSpageMaterialType != null)
                        {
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
                    y = 15; // 同ページの後の行は次のページから
                }
                if (item.SamePageFlag == false)
                {

                    if (!bFirstItem)
                    {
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

                    var tmp = listCsvParts.FirstOrDefault(c => c.Mark == item.dataName);

                    if (tmp != null)
                    {
                        if (File.Exists(tmp.Pdf))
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

                            var image = Convert2Image(tmp.Pdf);

                            if (image != null)
                            {
                                AddImage2Page(PageNo, image, worksheet);
                            }
                        }
                    }
                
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

                    worksheet[RowNo + 11, 0] = item.dataName;
                    worksheet[RowNo + 11, 1] = item.materal.Replace(".", "");
                    worksheet[RowNo + 11, 2] = item.materalType + "-" + item.size;
                    try
                    {
                        int Length = (int)Convert.ToDouble(item.Length);
                        if (Length == 0)
                        {
                            worksheet[RowNo + 11, 4] = "";
                        }
                        else
                        {
                            worksheet[RowNo + 11, 4] = Length;
                        }
                    }
                    catch
                    {
                        worksheet[RowNo + 11, 4] = "";
                    }
                    worksheet[RowNo + 11, 5] = item.Joint;
                    worksheet[RowNo + 11, 6] = item.count;
                    worksheet[RowNo + 11, 7] = item.PartName;

                    try
                    {
                        double unitW = Convert.ToDouble(item.UnitWeight);
                        worksheet[RowNo + 11, 8] = unitW.ToString("F2");
                    }
                    catch
                    {
                        worksheet[RowNo + 11, 8] = "";
                    }

                    worksheet[RowNo + 11, 10] = item.remark;

                    if (!mapRow2Base.ContainsKey(RowNo + 11))
                    {
                        if (item.baseObj != null)
                        {
                            List<CsvBaseObj> baseObjList = new List<CsvBaseObj>();
                            baseObjList.AddRange(item.baseObj);
                            mapRow2Base.Add(RowNo + 11, baseObjList);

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
        }

        private void InsertPage(List<OutputObj> listSamePart, ref bool bFirstItem, ref int PageNo, ref int outputPageNo)
        {
            var worksheet = reoGridControl1.CurrentWorksheet;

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

                var tmp = listCsvParts.FirstOrDefault(c => c.Mark == item.dataName);

                if (tmp != null)
                {
                    if (File.Exists(tmp.Pdf))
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

                        var image = Convert2Image(tmp.Pdf);

                        if (image != null)
                        {
                            AddImage2Page(PageNo, image, worksheet);
                        }
                    }
                }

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

                worksheet[RowNo + 11, 0] = item.dataName;
                worksheet[RowNo + 11, 1] = item.materal.Replace(".", "");
                worksheet[RowNo + 11, 2] = item.materalType + "-" + item.size;

                try
                {
                    int Length = (int)Convert.ToDouble(item.Length);
                    if (Length == 0)
                    {
                        worksheet[RowNo + 11, 4] = "";
                    }
                    else
                    {
                        worksheet[RowNo + 11, 4] = Length;
                    }
                }
                catch
                {
                    worksheet[RowNo + 11, 4] = "";
                }
                worksheet[RowNo + 11, 5] = item.Joint;
                worksheet[RowNo + 11, 6] = item.count;
                worksheet[RowNo + 11, 7] = item.PartName;
                try
                {
                    double unitW = Convert.ToDouble(item.UnitWeight);
                    worksheet[RowNo + 11, 8] = unitW.ToString("F2");
                }
                catch
                {
                    worksheet[RowNo + 11, 8] = "";
                }

                worksheet[RowNo + 11, 10] = item.remark;

                if (!mapRow2Base.ContainsKey(RowNo + 11))
                {
                    if (item.baseObj != null)
                    {

                        List<CsvBaseObj> baseObjList = new List<CsvBaseObj>();
                        baseObjList.AddRange(item.baseObj);
                        mapRow2Base.Add(RowNo + 11, baseObjList);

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

        private Image ConvertDxf2Image(string inputDxfPath)
        {
            Image image = null;
            var baseDir = AppDomain.CurrentDomain.BaseDirectory;

            string c1path = @"C:\Program Files\Autodesk\DWG TrueView 2022 - English\accoreconsole.exe";
            if(textBox2.Text!="")
            {
                c1path=Path.Combine(textBox2.Text, "accoreconsole.exe");
            }

            if (File.Exists(c1path))
            {

                string arg1 = " /i " + "\"" + inputDxfPath + "\"" + "";
                arg1 += " ";
                arg1 += " /s ";
                arg1 += "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dxf2pdf\\dxf2pdf") + "\"";

                Process process = new Process();
                process.StartInfo = new ProcessStartInfo()
                {
                    FileName = c1path,
                    Arguments = arg1,
                    WorkingDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dxf2pdf"),
                    WindowStyle = ProcessWindowStyle.Hidden
                    
                };
                Console.WriteLine(arg1);
                process.Start(); //Processの起動
                process.WaitForExit();
                process.Dispose();


                string filenamePdf = Path.GetFileNameWithoutExtension(inputDxfPath);
                filenamePdf=filenamePdf + "-Model.pdf";


                filenamePdf =Path.Combine(Path.GetDirectoryName(inputDxfPath), filenamePdf);

                
                image = ConvertPdf2Image(filenamePdf);

                File.Delete(filenamePdf);
            }

            return image;
        }

        private Image Convert2Image(string inputPdfPatth)
        {
            if (String.Compare(Path.GetExtension(inputPdfPatth), ".pdf", true) == 0)
            {
                return  ConvertPdf2Image(inputPdfPatth);
            }
            else
            {
                return ConvertDxf2Image(inputPdfPatth);
            }
        }

        private Image ConvertPdf2Image(string inputPdfPath)
        {
            Image image=null;
            try
            {
                using (var rasterizer = new GhostscriptRasterizer())
                using (var pdfStream = File.Open(inputPdfPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    rasterizer.Open(pdfStream);

                    var bitmap = rasterizer.GetPage(96, 1);
                    image = bitmap;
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

        private void buttonSaveResult_Click(object sender, EventArgs e)
        {
            int iStart = 1;

            if (textBoxPageNo.Text != "")
            {
                iStart = Int32.TryParse(textBoxPageNo.Text, out int start) ? start : 1;
            }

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
                Directory.CreateDirectory(ouputDir);
            }

            ouputDir = Path.Combine(ouputDir, fileName);

            SaveResultFile(ouputDir);

            SaveMasterCsvFile();

            MessageBox.Show("ファイルを保存しました");
        }
    }
}
