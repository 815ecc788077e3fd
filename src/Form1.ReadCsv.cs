/*
 * Reads the CAD CSV, takes away quantities already in the master list, merges the remaining rows
 * into OutputObj entries and sends them to the worksheet. The first pass groups records that match
 * a seed record on data name and on each field whose "Po" checkbox is checked. It compares the
 * group's total count with the matching master rows and passes only the surplus to AddObjToMaster,
 * copying those records into backupCsv. The second pass merges backupCsv records that share
 * material, data name, length and size, summing their counts under the output grouping checkboxes.
 * UpdateDataToExcel then writes the pages and re-sorts every page's rows by data name.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Ghostscript.NET.Rasterizer;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Remoting.Contexts;
using System.Text;
using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.Formula;
using unvell.ReoGrid.Data;
using System.Xml.Serialization;
using System.Windows.Forms.VisualStyles;
using System.Text.RegularExpressions;
using System.Resources;

namespace PurchaseOrderCreater
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Takes its input path from sCadFileName and its grouping choices from the form's
        /// checkboxes. The flag and flag2 fields of each CsvEntity record which records the first
        /// and second passes have already used.
        /// </summary>
        public void ReadFromCsvFile()
        {
            var records = new List<CsvEntity>();
            var csvOutput = new List<OutputObj>();
            // Setting MissingFieldFound and HeaderValidated to null stops CsvHelper from throwing
            // when columns are missing or headers do not match; those properties keep their
            // defaults. The file is decoded as Shift_JIS and parsed with ja-JP culture.
            CsvConfiguration config = new CsvConfiguration(new CultureInfo("ja-JP", false));
            config.MissingFieldFound = null;
            config.HeaderValidated = null;
            using (var reader = new StreamReader(sCadFileName, Encoding.GetEncoding("SHIFT_JIS")))
            using (var csvReader = new CsvReader(reader, config))
            {
                // All records are loaded up front because the loop below both searches and changes
                // the whole list.
                records = csvReader.GetRecords<CsvEntity>().ToList();
                List<CsvEntity> backupCsv = new List<CsvEntity>();
                foreach (var csvObj in records)
                {
                    // These are reset for each seed. nTotalCount is the quantity already in the
                    // master list, nCsvTotalCount is the quantity in this CSV group, and IsFirst
                    // means the subtraction has not yet reached the record that crosses the master
                    // amount.
                    int nTotalCount = 0;
                    int nCsvTotalCount = 0;
                    Boolean IsFirst = true;
                    // A record already taken into an earlier seed's group carries flag and is not
                    // used as a seed again.
                    if (csvObj.flag == false)
                    {
                        List<CsvEntity> targetCsvs = null;
                        
                        // With a data name, a record must match it and every field whose Po
                        // checkbox is checked. Fields whose box is unchecked are ignored.
                        if (!string.IsNullOrEmpty(csvObj.dataName))
                        {
                            csvObj.GetMateralWithoutDot();
                            targetCsvs = records.Where(e =>
                            {
                                if (e.dataName == csvObj.dataName)
                                {
                                    if ((!checkBoxPoKoku.Checked || e.Koku == csvObj.Koku))
                                    {
                                        if ((!checkBoxPoTatekata.Checked || e.Tataketa == csvObj.Tataketa))
                                        {
                                            if (!checkboxPoShipto.Checked || e.shipTo == csvObj.shipTo)
                                            {
                                                if (!checkBoxPoCategory.Checked || e.Category == csvObj.Category)
                                                {
                                                    if (!checkBoxPoGroup.Checked || e.Group == csvObj.Group)
                                                    {
                                                        if (!checkBoxPoPaint.Checked || e.PaintName == csvObj.PaintName)
                                                        {
                                                            // Length is compared by its text form against the
                                                            // seed's Length.
                                                            if (!checkBoxPoLength.Checked || e.Length.ToString() == csvObj.Length)
                                                            {
                                                                if (!checkBoxPoPartName.Checked || e.PartName == csvObj.PartName)
                                                                {
                                                                    if (!checkBoxPomateral.Checked || e.GetMateralWithoutDot() == csvObj.GetMateralWithoutDot())
                                                                    {
                                                                        if (!checkBoxPoSizeino.Checked || (e.sizeInfo == csvObj.sizeInfo))
                                                                        {

                                                                            if (!checkBoxPoJoint.Checked || e.Joint == csvObj.Joint)
                                                                            {
                                                                                return true;
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                }
                                return false;
                            }).ToList();

                        }
                        else
                        {
                            // For an empty data name the same test is used, except that the size
                            // check, when enabled, also requires an equal length.
                            targetCsvs = records.Where(e =>
                            {
                                if (e.dataName == csvObj.dataName)
                                {
                                    if ((!checkBoxPoKoku.Checked || e.Koku == csvObj.Koku))
                                    {
                                        if ((!checkBoxPoTatekata.Checked || e.Tataketa == csvObj.Tataketa))
                                        {
                                            if (!checkboxPoShipto.Checked || e.shipTo == csvObj.shipTo)
                                            {
                                                if (!checkBoxPoCategory.Checked || e.Category == csvObj.Category)
                                                {
                                                    if (!checkBoxPoGroup.Checked || e.Group == csvObj.Group)
                                                    {
                                                        if (!checkBoxPoPaint.Checked || e.PaintName == csvObj.PaintName)
                                                        {
                                                            if (!checkBoxPoLength.Checked || e.Length.ToString() == csvObj.Length)
                                                            {
                                                                if (!checkBoxPoPartName.Checked || e.PartName == csvObj.PartName)
                                                                {
                                                                    if (!checkBoxPomateral.Checked || e.GetMateralWithoutDot() == csvObj.GetMateralWithoutDot())
                                                                    {
                                                                        if (!checkBoxPoSizeino.Checked || ((e.sizeInfo == csvObj.sizeInfo) && (e.Length.ToString() == csvObj.Length)))
                                                                        {

                                                                            if (!checkBoxPoJoint.Checked || e.Joint == csvObj.Joint)
                                                                            {
                                                                                return true;
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                }
                                return false;
                            }).ToList();
                        }
                        // With every Po checkbox cleared, the master list is not consulted, and
                        // the whole CSV group counts as new.
                        if (!checkBoxPoKoku.Checked && !checkBoxPomateral.Checked &&
                            !checkBoxPoSizeino.Checked &&
                            !checkBoxPoJoint.Checked &&
                            !checkBoxPoTatekata.Checked &&
                            !checkboxPoShipto.Checked &&
                            !checkBoxPoCategory.Checked &&
                            !checkBoxPoGroup.Checked &&
                            !checkBoxPoPaint.Checked &&
                            !checkBoxPoPartName.Checked &&
                            !checkBoxPoSizeino.Checked &&
                            !checkBoxPoLength.Checked)
                        {
                            nTotalCount = 0;
                        }
                        else
                        {
                            // Sums the counts of master rows that are not marked NewFlag and that
                            // match the seed under the same rules as the CSV group.
                            nTotalCount = listMasterObj.Where(e =>
                              {
                                  if (e.NewFlag != true && e.dataName == csvObj.dataName)
                                  {
                                      if ((!checkBoxPoKoku.Checked || e.Koku == csvObj.Koku))
                                      {
                                          if ((!checkBoxPoTatekata.Checked || e.Tataketa == csvObj.Tataketa))
                                          {
                                              if (!checkboxPoShipto.Checked || e.shipTo == csvObj.shipTo)
                                              {
                                                  if (!checkBoxPoCategory.Checked || e.Category == csvObj.Category)
                                                  {
                                                      if (!checkBoxPoGroup.Checked || e.Group == csvObj.Group)
                                                      {
                                                          if (!checkBoxPoPaint.Checked || e.PaintName == csvObj.PaintName)
                                                          {
                                                              if (!checkBoxPoLength.Checked || e.Length.ToString() == csvObj.Length)
                                                              {
                                                                  if (!checkBoxPoPartName.Checked || e.PartName == csvObj.PartName)
                                                                  {
                                                                      if (!checkBoxPomateral.Checked || e.GetMateralWithoutDot() == csvObj.GetMateralWithoutDot())
                                                                      {
                                                                          if (!checkBoxPoSizeino.Checked || (e.sizeInfo == csvObj.sizeInfo))
                                                                          {
                                                                              if (!checkBoxPoJoint.Checked || e.Joint == csvObj.Joint)
                                                                              {
                                                                                  return true;
                                                                              }
                                                                          }
                                                                      }
                                                                  }

                                                              }
                                                          }
                                                      }
                                                  }
                                              }
                                          }
                                      }
                                  }
                                  return false;
                              }).ToList().Sum(x => Convert.ToInt32(x.count));
                          
                        }

                        nCsvTotalCount = targetCsvs.Sum(x => Convert.ToInt32(x.count));
                        // Something is added only when the CSV group exceeds what the master
                        // already holds. Records covering the existing amount are skipped in list
                        // order, the record that crosses it keeps only the excess, and later
                        // records go in whole. For example, with a master total of 5 and records
                        // of 3, 4 and 2: the 3 fits and is skipped; 3 + 4 − 5 = 2, so the second
                        // is cut to "2"; the third adds 2. That gives 4 = 9 − 5 new.
                        if (nTotalCount < nCsvTotalCount)
                        {
                            int nCount = 0;
                            bool IsNotAllCopied = true;
                            foreach (var obj in targetCsvs)
                            {
                                IsNotAllCopied = true;
                                // Every record of the group is flagged, whether skipped or not, so
                                // none becomes a seed later.
                                obj.flag = true;
                                if (IsFirst == true)
                                {
                                    if (nCount + Convert.ToInt32(obj.count) <= nTotalCount)
                                    {
                                        nCount += Convert.ToInt32(obj.count);
                                        continue;
                                    }
                                    else
                                    {
                                        var nDiff = nCount + Convert.ToInt32(obj.count) - nTotalCount;
                                        // When the excess equals the record's whole count, the
                                        // count stays and IsNotAllCopied remains true. For
                                        // example, with records 5 and 3 against a master of 5, the
                                        // 3 goes in unchanged. Only a partial cut sets
                                        // IsNotAllCopied to false before AddObjToMaster.
                                        if (Convert.ToInt32(obj.count) != nDiff)
                                        {
                                            obj.count = nDiff.ToString();

                                            IsNotAllCopied = false;
                                        }
                                    }
                                    IsFirst = false;

                                }
                                // sizeRef is filled from mapSymble2Size only when the record's
                                // PSymble is a key there; otherwise it keeps its value.
                                if (mapSymble2Size.ContainsKey(obj.PSymble))
                                {
                                    obj.sizeRef = mapSymble2Size[obj.PSymble];
                                }
                                AddObjToMaster(obj, IsNotAllCopied);
                                // backupCsv gets only the records sent to the master, so the
                                // second pass works on the new quantities alone.
                                backupCsv.Add(obj);
                            }
                        }
                        else
                        {
                            // The master already covers this group. Flagging without adding leaves
                            // the whole group out of the output.
                            foreach (var obj in targetCsvs)
                            {
                                obj.flag = true;

                            }
                        }
                    }
                }
                // In the second pass, each record without flag2 seeds one OutputObj, and flag2
                // marks records already folded into one.
                foreach (var csvObj in backupCsv)
                {
                    if (csvObj.flag2 == false)
                    {
                        List<CsvEntity> mergeCsvs = null;
                        // The two filler part names merge with each other. Their match ignores
                        // joint and exact part name; it needs one of the two names plus the same
                        // material type. Other parts must share joint and part name. Both cases
                        // apply the output checkboxes for Koku, Tatekata, ship-to, category, group
                        // and paint.
                        if (csvObj.PartName == "胴縁腹側ﾌｨﾗｰ" || csvObj.PartName == "母屋腹側ﾌｨﾗｰ")
                        {

                            if (!string.IsNullOrEmpty(csvObj.dataName))
                            {
                                mergeCsvs = backupCsv.Where(e =>
                                {
                                    if (e.materal == csvObj.materal &&
                                        e.dataName == csvObj.dataName &&
                                        e.Length == csvObj.Length &&
                                        e.sizeInfo == csvObj.sizeInfo)
                                    {
                                        if ((e.PartName == "胴縁腹側ﾌｨﾗｰ" || e.PartName == "母屋腹側ﾌｨﾗｰ")
                                        && e.materalType == csvObj.materalType)
                                        {
                                            if (!checkBoxGongQu.Checked || e.Koku == csvObj.Koku)
                                            {
                                                if (!checkBoxTatekata.Checked || e.Tataketa == csvObj.Tataketa)
                                                {
                                                    if (!checkBoxShipTo.Checked || e.shipTo == csvObj.shipTo)
                                                    {
                                                        if (!checkBoxCategory.Checked || e.Category == csvObj.Category)
                                                        {
                                                            if (!checkBoxGroup.Checked || e.Group == csvObj.Group)
                                                            {
                                                                if (!checkBoxPaint.Checked || e.PaintName == csvObj.PaintName)
                                                                {
                                                                    if (!csvObj.flag2)
                                                                    {
                                                                        return true;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        return false;
                                    }
                                    return false;
                                }).ToList();
                            }
                            else
                            {
                                // In the filler branch, a record with an empty data name must also
                                // have length text equal to the seed's length.
                                mergeCsvs = backupCsv.Where(e =>
                                {
                                    if (e.materal == csvObj.materal &&
                                        e.dataName == csvObj.dataName &&
                                        e.Length == csvObj.Length)
                                    {
                                        if (e.PartName == "胴縁腹側ﾌｨﾗｰ" || e.PartName == "母屋腹側ﾌｨﾗｰ")
                                        {
                                            if (e.sizeInfo == csvObj.sizeInfo &&
                                                e.Length.ToString() == csvObj.Length &&
                                                e.materalType == csvObj.materalType)
                                            {
                                                if (!checkBoxGongQu.Checked || e.Koku == csvObj.Koku)
                                                {
                                                    if (!checkBoxTatekata.Checked || e.Tataketa == csvObj.Tataketa)
                                                    {
                                                        if (!checkBoxShipTo.Checked || e.shipTo == csvObj.shipTo)
                                                        {
                                                            if (!checkBoxCategory.Checked || e.Category == csvObj.Category)
                                                            {
                                                                if (!checkBoxGroup.Checked || e.Group == csvObj.Group)
                                                                {
                                                                    if (!checkBoxPaint.Checked || e.PaintName == csvObj.PaintName)
                                                                    {
                                                                        if (!csvObj.flag2)
                                                                        {
                                                                            return true;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        return false;
                                    }
                                    return false;
                                }).ToList();
                            }
                        }
                        else if (!string.IsNullOrEmpty(csvObj.dataName))
                        {
                            // Non-filler parts need equal material, data name, length, joint, part
                            // name and size info. They then need the same material type and equal
                            // values on each checked output field.
                            mergeCsvs = backupCsv.Where(e =>
                            {
                                if (e.materal == csvObj.materal &&
                                    e.dataName == csvObj.dataName &&
                                    e.Length == csvObj.Length &&
                                    e.Joint == csvObj.Joint &&
                                    e.PartName == csvObj.PartName &&
                                    e.sizeInfo == csvObj.sizeInfo
                                )
                                {
                                    if (e.materalType == csvObj.materalType &&
                                        (!checkBoxGongQu.Checked || e.Koku == csvObj.Koku))
                                    {
                                        if (!checkBoxTatekata.Checked || e.Tataketa == csvObj.Tataketa)
                                        {
                                            if (!checkBoxShipTo.Checked || e.shipTo == csvObj.shipTo)
                                            {
                                                if (!checkBoxCategory.Checked || e.Category == csvObj.Category)
                                                {
                                                    if (!checkBoxGroup.Checked || e.Group == csvObj.Group)
                                                    {
                                                        if (!checkBoxPaint.Checked || e.PaintName == csvObj.PaintName)
                                                        {
                                                            if (!csvObj.flag2)
                                                            {
                                                                return true;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                return false;
                            }).ToList();
                        }
                        else
                        {
                            // For an empty data name, the match adds a check that the length's
                            // text equals the seed's length.
                            mergeCsvs = backupCsv.Where(e =>
                            {
                                if (e.materal == csvObj.materal &&
                                    e.dataName == csvObj.dataName &&
                                    e.Length == csvObj.Length &&
                                    e.Joint == csvObj.Joint &&
                                    e.PartName == csvObj.PartName &&
                                    e.sizeInfo == csvObj.sizeInfo &&
                                    e.Length.ToString() == csvObj.Length &&
                                    e.materalType == csvObj.materalType
                                )
                                {
                                    {
                                        if (!checkBoxGongQu.Checked || e.Koku == csvObj.Koku)
                                        {
                                            if (!checkBoxTatekata.Checked || e.Tataketa == csvObj.Tataketa)
                                            {
                                                if (!checkBoxShipTo.Checked || e.shipTo == csvObj.shipTo)
                                                {
                                                    if (!checkBoxCategory.Checked || e.Category == csvObj.Category)
                                                    {
                                                        if (!checkBoxGroup.Checked || e.Group == csvObj.Group)
                                                        {
                                                            if (!checkBoxPaint.Checked || e.PaintName == csvObj.PaintName)
                                                            {
                                                                if (!csvObj.flag2)
                                                                {
                                                                    return true;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                return false;
                            }).ToList();
                        }
                        // csv.baseObj is used right after construction, so a new OutputObj must
                        // already hold that list.
                        var csv = new OutputObj();
                        // Matched records are flagged, their counts are summed into the seed's
                        // count, and each record's baseObj is appended. guidOfMaster ends up as
                        // that of the last matched record. For example, three matching records of
                        // 2, 2 and 1 give a count of "5".
                        if (mergeCsvs.Count > 0)
                        {
                            int nCount = 0;
                            foreach (var obj in mergeCsvs)
                            {
                                obj.flag2 = true;
                                nCount += Convert.ToInt32(obj.count);
                                csv.guidOfMaster = obj.guidOfMaster;
                                csv.baseObj.Add(obj.baseObj);

                            }
                            csvObj.count = nCount.ToString();

                        }
                        else
                        {
                            // With no match, the seed alone supplies the guid and base object, and
                            // its count is unchanged.
                            csv.guidOfMaster = csvObj.guidOfMaster;
                            csv.baseObj.Add(csvObj.baseObj);
                        }
                        // Optional fields are copied only when their output checkbox is checked.
                        // The placeholder "<なし>" becomes an empty string, so it prints blank and
                        // compares equal to other blanks when pages are split.
                        csv.PageNoPrefix = comboBoxPagePrefix.Text;
                        if (checkBoxShipTo.Checked)
                        {
                            csv.shipto = csvObj.shipTo;
                            if (csv.shipto == "<なし>")
                                csv.shipto = "";
                        }
                        if (checkBoxSizeRef.Checked)
                        {
                            csv.sizeRef = csvObj.sizeRef;
                            if (csv.sizeRef == "<なし>")
                                csv.sizeRef = "";
                        }
                        if (checkBoxCategory.Checked)
                        {
                            csv.Category = csvObj.Category;
                            if (csv.Category == "<なし>")
                                csv.Category = "";
                        }
                        if (checkBoxGongQu.Checked)
                        {
                            csv.Koku = csvObj.Koku;
                            if (csv.Koku == "<なし>")
                                csv.Koku = "";
                        }
                        if (checkBoxTatekata.Checked)
                        {
                            csv.takekata = csvObj.Tataketa;
                            if (csv.takekata == "<なし>")
                                csv.takekata = "";
                        }
                        if (checkBoxPaint.Checked)
                        {
                            csv.paintName = csvObj.PaintName;
                            if (csv.paintName == "<なし>")
                                csv.paintName = "";
                        }
                        if (checkBoxGroup.Checked)
                        {
                            csv.Group = csvObj.Group;
                            if (csv.Group == "<なし>")
                                csv.Group = "";
                        }
                        csv.shortName = comboBoxShortName.Text;
                        csv.JobNo = comboBoxJobNo.Text;
                        csv.JobName = comboBoxJobName.Text;
                        csv.JobDetail = comboBoxJobDetail.Text;
                        csv.Tantao = textBoxTanto.Text;
                        // The release date uses the Japanese calendar, so "gg" prints the era name
                        // and "y" the year within that era rather than the Gregorian year.
                        CultureInfo ci = new CultureInfo("ja-JP");
                        ci.DateTimeFormat.Calendar = new JapaneseCalendar();
                        csv.releaseDate = DateTime.Now.ToString("ggy年MM月dd日", ci);
                        // A null Remarks leaves remark at its default.
                        if (csvObj.Remarks != null)
                        {
                            csv.remark = csvObj.Remarks;
                        }
                        csv.PartName = csvObj.PartName;
                        csv.dataName = csvObj.dataName;
                        csv.materalType = csvObj.materalType;
                        csv.materal = csvObj.materal;
                        csv.Length = csvObj.Length;
                        try
                        {
                            var weight = Convert.ToDouble(csvObj.UnitWeight);
                            csv.UnitWeight = weight.ToString("0.00");
                        }
                        catch
                        {

                        }

                        csv.Joint = csvObj.Joint;
                        // The count is converted to int here; a count that is not an integer makes
                        // Convert.ToInt32 throw out of this method.
                        csv.count = Convert.ToInt32(csvObj.count);
                        csv.size = csvObj.sizeInfo;
                        csvOutput.Add(csv);
                    }
                }

                // This is called inside the using block, so the reader stays open while the
                // worksheet is filled.
                UpdateDataToExcel(csvOutput, true);

            }
        }
        /// <summary>
        /// Chooses the layout by checkBoxPageOrder, then always re-sorts every page. The final
        /// order within a page is therefore by data name, whatever order the layout produced.
        /// </summary>
        public void UpdateDataToExcel(List<OutputObj> objList, bool fromcsv)
        {
            if (checkBoxPageOrder.Checked == false)
            {
                UpdateDataToExcel_WithoutPageOrder(objList, fromcsv);
            }
            else
            {
                UpdateDataToExcel_WithPageOrder(objList, fromcsv);
            }
            SortContentWithinPage();
        }
        private void SortContentWithinPage()
        {
            
            // Pages are numbered from 1 to totalpage inclusive.
            for (int i = 1; i <= totalpage; i++)
            {
                SortInPage(i);
            }
        }
        private void SortInPage(int Page)
        {
            var worksheet = reoGridControl1.CurrentWorksheet;
            // Start row of the page: page 1 starts at 0 and page 2 at ROW_IN_ONEPAGE.
            int startIndex = Page*ROW_IN_ONEPAGE - ROW_IN_ONEPAGE;
            List<RowObj> listObj = new List<RowObj>();
            // Reads rows from offset CONST_ROW_OFFSET through 30, so at most 20 rows. Reading
            // stops at the first row whose column 0 is null, so rows after a gap are not sorted.
            for (int i = CONST_ROW_OFFSET; i <= 30; i++)
            {
                if (worksheet[startIndex + i, 0] == null)
                {
                    break;
                }
                RowObj obj = new RowObj();
                obj.rowno = startIndex + i;
                if (worksheet[startIndex + i, 0] != null)
                {
                    obj.dataName = worksheet[startIndex + i, 0].ToString();
                }
                if (worksheet[startIndex + i, 1] != null)
                {
                    obj.materal = worksheet[startIndex + i, 1].ToString();
                }
                if (worksheet[startIndex + i, 2] != null)
                {
                    obj.sizeinfo = worksheet[startIndex + i, 2].ToString();
                }
                // A blank length written as "" fails Convert.ToInt32 and is caught, leaving Length
                // at RowObj's initial value.
                if (worksheet[startIndex + i, 4] != null)
                {
                    try
                    {
                        obj.Length = Convert.ToInt32(worksheet[startIndex + i, 4]);
                    }
                    catch
                    {

                    }

                    
                }

                if (worksheet[startIndex + i, 5] != null)
                {
                    try
                    {
                        obj.Joint = worksheet[startIndex + i, 5].ToString();
                    }
                    catch
                    {

                    }

                }
                if (worksheet[startIndex + i, 6] != null)
                {
                    try
                    {
                        // The count is read back as an integer and stored again as its string
                        // form.
                        obj.count = Convert.ToInt32(worksheet[startIndex + i, 6]).ToString();
                    }
                    catch
                    {

                    }

                }
                
                if (worksheet[startIndex + i, 7] != null)
                {
                    try
                    {
                        obj.PartName = worksheet[startIndex + i, 7].ToString();
                    }
                    catch
                    {

                    }
                    
                }
                if (worksheet[startIndex + i, 8] != null)
                {
                    try
                    {
                        // The weight text, such as "12.50", is read back as a double, and that
                        // number is what gets written below.
                        obj.WeightUnit = Convert.ToDouble(worksheet[startIndex + i, 8]);
                    }
                    catch
                    {

                    }

                }
                if (worksheet[startIndex + i, 10] != null)
                {
                    try
                    {
                        obj.Remarks = worksheet[startIndex + i, 10].ToString();

                    }
                    catch
                    {

                    }

                }
                listObj.Add(obj);
            }
            // OrderBy is stable, so rows with equal data names keep their previous relative order.
            // CustomComparer decides how data names compare.
            var sortedList = listObj.OrderBy(x => x.dataName, new CustomComparer()).ToList();
            // Rows are rewritten from the first data row in sorted order. This covers exactly the
            // rows that were read, since the count is unchanged. Columns 3 and 9 are not moved and
            // stay at their original row positions.
            int nIndex = CONST_ROW_OFFSET;
            foreach (var newObj in sortedList)
            {
                worksheet[startIndex + nIndex, 0] = newObj.dataName;
                worksheet[startIndex + nIndex, 1] = newObj.materal;
                worksheet[startIndex + nIndex, 2] = newObj.sizeinfo;

                worksheet[startIndex + nIndex, 4] = newObj.Length;
                worksheet[startIndex + nIndex, 5] = newObj.Joint;
                worksheet[startIndex + nIndex, 6] = newObj.count;
                worksheet[startIndex + nIndex, 7] = newObj.PartName;
                worksheet[startIndex + nIndex, 8] = newObj.WeightUnit;

                worksheet[startIndex + nIndex, 10] = newObj.Remarks;
                nIndex++;
            }


        }
        
    }
}
