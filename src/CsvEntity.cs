/*
 * CsvHelper record types for several CSV layouts, keyed by Japanese header names. CsvEntity is the
 * raw row, with every column held as text, plus untagged working fields: two flags, sizeRef, a
 * master GUID and a reference to a CsvBaseObj. Its copy constructor duplicates all of them but
 * shares the CsvBaseObj instance. The smaller classes describe other files: a material list, a
 * steel size table, a parts list keyed by order mark, and two row types that pair a parts name
 * with flags, length, material type or material.
 */
using System;
using CsvHelper.Configuration.Attributes;
using System.ComponentModel;

namespace PurchaseOrderCreater
{
    public class CsvEntity
    {
        [Name("節")]
        [Description("節")]
        public string JIe { get; set; }
        [Name("階")]
        [Description("階")]
        public string Kai { get; set; }
        [Name("工区")]
        [Description("工区")]
        public string Koku { get; set; }
        [Name("製品符号")]
        [Description("製品符号")]
        public string PSymble { get; set; }
        [Name("No")]
        [Description("No")]
        public string No { get; set; }
        [Name("符号名")]
        [Description("符号名")]
        public string dataName { get; set; }
        [Name("材質")]
        [Description("材質")]
        public string materal { get; set; }
        [Name("材種")]
        [Description("材種")]
        public string materalType { get; set; }
        [Name("寸法")]
        [Description("寸法")]
        public string sizeInfo { get; set; }
        [Name("継手名")]
        [Description("継手名")]
        public string Joint { get; set; }
        /// <summary>
        /// Kept as text so reading never fails on a bad value; CsvBaseObj converts it and falls
        /// back to 0.
        /// </summary>
        [Name("長さ(㎜)")]
        [Description("長さ(㎜)")]
        public string Length { get; set; }
        [Name("台数")]
        [Description("台数")]
        public string count { get; set; }
        /// <summary>
        /// Several columns here (単位面積, 分, 加, 切, 部材名称, キープラン) carry only a Name attribute, unlike
        /// the matching CsvBaseObj properties, which also carry Description.
        /// </summary>
        [Name("単位面積")]
        public string Tanyimesetsu { get; set; }
        [Name("単位重量")]
        [Description("単位重量")]
        public string UnitWeight { get; set; }
        [Name("重量(㎏)")]
        [Description("重量(㎏)")]
        public string Weight { get; set; }
        [Name("部位名")]
        [Description("部位名")]
        public string PartName { get; set; }
        [Name("分")]
        public string Bun { get; set; }
        [Name("加")]
        public string JIa { get; set; }
        [Name("切")]
        public string Qie { get; set; }
        [Name("部材名称")]
        public string BuzaiName { get; set; }
        [Name("建方")]
        [Description("建方")]
        public string Tataketa { get; set; }//建方
        [Name("出荷")]
        [Description("出荷")]
        public string shipTo { get; set; }
        [Name("分類")]
        [Description("分類")]
        public string Category { get; set; }
        [Name("グループ")]
        [Description("グループ")]
        public string Group { get; set; }
        [Name("塗装名")]
        [Description("塗装名")]
        public string PaintName { get; set; }
        [Name("OP")]
        [Description("OP")]
        public string Op { get; set; }
        [Name("キープラン")]
        public string KeyPlan { get; set; }
        [Name("備考")]
        [Description("備考")]
        public string Remarks { get; set; }
        /// <summary>
        /// flag and flag2 are public fields, not properties, so CsvHelper's default mapping ignores
        /// them; both start false.
        /// </summary>
        public bool flag;
        public bool flag2;
        /// <summary>
        /// Also a field, initialised to "" by the parameterless constructor, unlike the CSV-mapped
        /// properties, which start null.
        /// </summary>
        public string sizeRef;
        /// <summary>
        /// Left as Guid.Empty by the parameterless constructor; CsvBaseObj copies it into
        /// UniqueKey.
        /// </summary>
        public Guid guidOfMaster;
        /// <summary>
        /// null until assigned; the copy constructor shares this reference rather than cloning the
        /// object.
        /// </summary>
        public CsvBaseObj baseObj;

        public CsvEntity()
        {
            flag = false;
            flag2 = false;
            sizeRef = "";
            baseObj = null;
        }

        /// <summary>
        /// Removes every '.' character, e.g. "A.B.C" becomes "ABC". It throws if materal is null.
        /// </summary>
        public String GetMateralWithoutDot()
        {
            return materal.Replace(".", "");
        }

        /// <summary>
        /// A member-by-member copy. Strings are immutable, so sharing them is harmless, but baseObj
        /// ends up pointing at the same CsvBaseObj as the source.
        /// </summary>
        public CsvEntity(CsvEntity obj)
        {
            JIe = obj.JIe;
            Kai = obj.Kai;
            Koku = obj.Koku;
            PSymble = obj.PSymble;
            No = obj.No;
            dataName = obj.dataName;
            materal = obj.materal;
            materalType = obj.materalType;

            sizeInfo = obj.sizeInfo;
            Joint = obj.Joint;
            Length = obj.Length;

            count = obj.count;
            Tanyimesetsu = obj.Tanyimesetsu;
            UnitWeight = obj.UnitWeight;
            Weight = obj.Weight;

            PartName = obj.PartName;
            Bun = obj.Bun;
            JIa = obj.JIa;
            Qie = obj.Qie;
            BuzaiName = obj.BuzaiName;
            Tataketa = obj.Tataketa;
            shipTo = obj.shipTo;
            Category = obj.Category;
            Group = obj.Group;
            PaintName = obj.PaintName;
            Op = obj.Op;
            KeyPlan = obj.KeyPlan;
            
            Remarks = obj.Remarks;

            flag = obj.flag;
            flag2 = obj.flag2;
            sizeRef = obj.sizeRef;
            guidOfMaster = obj.guidOfMaster;
            // Changes made through either copy's baseObj are seen by both.
            baseObj = obj.baseObj;

        }
    }

    public class CsvMateral
    {
        [Name("材質")]
        [Description("材質")]
        public string materal { get; set; }
        public CsvMateral()
        {

        }
    }
    /// <summary>
    /// All three columns are text. DataSizeControl shows only size and weight.
    /// </summary>
    public class CsvSteel
    {
        [Name("サイズ")]
        public string size { get; set; }
        [Name("単重")]
        public string weight { get; set; }
        [Name("PDF")]
        public string Pdf { get; set; }
        public CsvSteel()
        {

        }
    }
    /// <summary>
    /// DataMarkControl lays these out as columns in declaration order, with Memo shown only when
    /// isDataMark is true and Pdf never shown.
    /// </summary>
    public class CsvParts
    {
        [Name("注文マーク")]
        public string Mark { get; set; }
        [Name("材質")]
        public string materal { get; set; }
        [Name("サイズ")]
        public string size { get; set; }
        [Name("長さ")]
        public string length { get; set; }
        [Name("部位名")]
        public string PartsName { get; set; }
        [Name("単重")]
        public string weight { get; set; }
        [Name("備考")]
        public string Remark { get; set; }
        [Name("メモ")]
        public string Memo { get; set; }
        [Name("PDF")]
        public string Pdf { get; set; }

        public CsvParts()
        {

        }
    }
    
    public class CsvPageParts
    {
        [Name("部位名")]
        [Description("部位名")]
        public string PartsName { get; set; }
        /// <summary>
        /// Selected and Merge are bools, so the CSV text in these columns must convert to a boolean
        /// when read.
        /// </summary>
        [Name("サイズ分")]
        [Description("サイズ分")]
        public bool Selected { get; set; }
        [Name("長さ")]
        [Description("長さ")]
        public string Length { get; set; }
        [Name("まとめ")]
        [Description("まとめ")]
        public bool Merge { get; set; }

        public CsvPageParts()
        {

        }
    }

    public class CsvPageMateralType
    {
        [Name("材種")]
        [Description("材種")]
        public string MateralType { get; set; }
        [Name("材質")]
        [Description("材質")]
        public string Material { get; set; }
        [Name("部位名")]
        [Description("部位名")]
        public string PartsName { get; set; }
        public CsvPageMateralType()
        {

        }
    }
}
