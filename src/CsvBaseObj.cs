/*
 * A typed row record whose properties map to Japanese CSV headers through CsvHelper's Name
 * attribute, with Description attributes carrying the same text. The converting constructor copies
 * a CsvEntity field by field. On the way it turns the text Length and count into numbers, strips
 * dots from the material string, and takes guidOfMaster as UniqueKey. Op is not copied by that
 * constructor, so it stays null on converted records.
 */
using System;
using System.ComponentModel;
using CsvHelper.Configuration.Attributes;

namespace PurchaseOrderCreater
{
    public class CsvBaseObj
    {
        /// <summary>
        /// A public field rather than a property, so CsvHelper's default mapping, which covers
        /// properties, does not read or write it.
        /// </summary>
        public Guid UniqueKey;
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
        /// Numeric here, while CsvEntity keeps the same column as text; the converting constructor
        /// does the parse.
        /// </summary>
        [Name("長さ(㎜)")]
        [Description("長さ(㎜)")]
        public double Length { get; set; }
        /// <summary>
        /// An int here, while CsvEntity holds it as a string.
        /// </summary>
        [Name("台数")]
        [Description("台数")]
        public int count { get; set; }
        [Name("単位面積")]
        [Description("単位面積")]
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
        [Description("分")]
        public string Bun { get; set; }
        [Name("加")]
        [Description("加")]
        public string JIa { get; set; }
        [Name("切")]
        [Description("切")]
        public string Qie { get; set; }
        [Name("部材名称")]
        [Description("部材名称")]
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
        [Description("キープラン")]
        public string KeyPlan { get; set; }
        [Name("備考")]
        [Description("備考")]
        public string Remarks { get; set; }
        /// <summary>
        /// On CsvEntity sizeRef is a plain untagged field; here it is a property mapped to the サイズ
        /// column.
        /// </summary>
        [Name("サイズ")]
        [Description("サイズ")]
        public string sizeRef { get; set; }
        /// <summary>
        /// Leaves every property at its default: null strings, 0 for Length and count, and
        /// Guid.Empty for UniqueKey.
        /// </summary>
        public CsvBaseObj()
        {

        }

        /// <summary>
        /// objInput must not be null, and neither may its materal, because GetMateralWithoutDot
        /// calls Replace on it.
        /// </summary>
        public CsvBaseObj(CsvEntity objInput)
        {
            this.Kai = objInput.Kai;
            this.Koku = objInput.Koku;
            this.PSymble = objInput.PSymble;
            this.No = objInput.No;
            this.dataName = objInput.dataName;
            // Every '.' is removed, so "A.B" is stored as "AB".
            this.materal = objInput.GetMateralWithoutDot();
            this.materalType = objInput.materalType;
            this.sizeInfo = objInput.sizeInfo;
            this.Joint = objInput.Joint;
            try
            {
                this.Length = Convert.ToDouble(objInput.Length);
            }
            catch
            {
                // The float literal is widened to the double 0.
                this.Length = 0.0f;
            }
            try
            {
                // null gives 0. "2.5" throws FormatException and "9999999999" throws
                // OverflowException, and both end as 0 via the catch.
                this.count = Convert.ToInt32(objInput.count);
            }
            catch (Exception)
            {
                this.count = 0;
            }
            this.Tanyimesetsu = objInput.Tanyimesetsu;
            this.UnitWeight = objInput.UnitWeight;
            this.Weight = objInput.Weight;
            this.PartName = objInput.PartName;
            this.Bun = objInput.Bun;
            this.JIa = objInput.JIa;
            this.Qie = objInput.Qie;
            this.BuzaiName = objInput.BuzaiName;
            this.Category = objInput.Category;
            this.Group = objInput.Group;
            this.PaintName = objInput.PaintName;
            this.shipTo = objInput.shipTo;
            this.Tataketa = objInput.Tataketa;
            this.JIe = objInput.JIe;
            this.Remarks = objInput.Remarks;
            this.KeyPlan = objInput.KeyPlan;
            this.sizeRef = objInput.sizeRef;
            // Links the converted record back to its source through the same GUID.
            this.UniqueKey = objInput.guidOfMaster;
        }
    }
}
