/*
 * Holds the data shapes and entry point behind the form. MasterObj rows map to CSV columns through
 * CsvHelper Name attributes. OutputObj carries one output line together with its job header values
 * and a list of CsvBaseObj, while PageObj and PageItem hold page header data and line text.
 * ItemEqualityComparer treats OutputObj values as equal when their dataName matches. Main sets up
 * Windows Forms, checks a stored license key, falls back to LoginForm and opens Form1 only once
 * authorized, and Configuration saves and loads settings as XML.
 */
using CsvHelper;
using CsvHelper.Configuration;
using CsvHelper.Configuration.Attributes;
using Ghostscript.NET.Rasterizer;
using Microsoft.Win32;
using PurchaseOrderCreater.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using unvell.ReoGrid.Drawing.Shapes;
using unvell.ReoGrid.Rendering;

namespace PurchaseOrderCreater
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Plain holder with no behaviour. Length is an int here, while MasterObj uses double and
        /// OutputObj uses a string, so moving a length between them needs a conversion.
        /// </summary>
        private class RowObj
        {
            public string dataName; /// 符号名
            public string materal; /// 材質
            public string sizeinfo; /// 寸法
            public int Length; /// 長さ
            public string Joint; /// 継手名
            public string count; /// 台数
            public string PartName; /// 部位名
            public double WeightUnit; /// 単位重量
            public string Remarks; /// 備考
            public int rowno; /// 行数
        }

        /// <summary>
        /// Returns true when the part name is absent from the page-order list box, which makes it
        /// usable as a filter predicate. The list items are strings, so the test compares text by
        /// value and is case-sensitive.
        /// </summary>
        private Boolean IsPartNameNotInPageOrder(OutputObj x)
        {
            return !this.listBoxPartNameOfPageOrder.Items.Contains(x.PartName);
        }
    }

    /// <summary>
    /// Equality looks only at dataName, and the hash comes from the same string, so the two stay
    /// consistent. With Distinct or a HashSet, objects that differ in every other field still count
    /// as one, and Distinct keeps the first. Example: two items named C1 with counts 2 and 3 reduce
    /// to the one with count 2.
    /// </summary>
    internal class ItemEqualityComparer : IEqualityComparer<OutputObj>
    {
        public bool Equals(OutputObj x, OutputObj y)
        {
            return x.dataName == y.dataName;
        }

        public int GetHashCode(OutputObj obj)
        {
            return obj.dataName.GetHashCode();
        }
    }

    /// <summary>
    /// One master-list row. Each Name attribute gives the header text that CsvHelper matches when
    /// reading and writes when writing. Renaming a property therefore leaves the file format
    /// unchanged, but changing an attribute's text changes it.
    /// </summary>
    internal class MasterObj
    {
        [CsvHelper.Configuration.Attributes.Name("ページNo")]
        public string PageNo { get; set; }
        ///********* MasterObj、CsvBaseObjのプロパティ間のマッピング設定***********
        [CsvHelper.Configuration.Attributes.Name("Flag")]
        public string MasterFlag { get; set; }
        /// <summary>
        /// NewFlag and guid are plain fields rather than properties, so CsvHelper's default mapping
        /// leaves them out of the CSV and they exist only in memory.
        /// </summary>
        public bool NewFlag; // 新規行であるかどうか
        public Guid guid;   // Entityの固有Key
        [CsvHelper.Configuration.Attributes.Name("節")]
        public string JIe { get; set; }
        [CsvHelper.Configuration.Attributes.Name("階")]
        public string Kai { get; set; }
        [CsvHelper.Configuration.Attributes.Name("工区")]
        public string Koku { get; set; }
        [CsvHelper.Configuration.Attributes.Name("製品符号")]
        public string PSymble { get; set; }
        [CsvHelper.Configuration.Attributes.Name("No")]
        public string No { get; set; }
        [CsvHelper.Configuration.Attributes.Name("符号名")]
        public string dataName { get; set; }
        [CsvHelper.Configuration.Attributes.Name("材質")]
        public string materal { get; set; }
        [CsvHelper.Configuration.Attributes.Name("材種")]
        public string materalType { get; set; }
        [CsvHelper.Configuration.Attributes.Name("寸法")]
        public string sizeInfo { get; set; }
        [CsvHelper.Configuration.Attributes.Name("継手名")]
        public string Joint { get; set; }
        /// <summary>
        /// Length is the only numeric column here, so its cell is converted to double when read.
        /// </summary>
        [CsvHelper.Configuration.Attributes.Name("長さ(㎜)")]
        public double Length { get; set; }
        [CsvHelper.Configuration.Attributes.Name("台数")]
        public string count { get; set; }
        [CsvHelper.Configuration.Attributes.Name("単位面積")]
        public string Tanyimesetsu { get; set; }
        [CsvHelper.Configuration.Attributes.Name("単位重量")]
        public string WeightUnit { get; set; }
        [CsvHelper.Configuration.Attributes.Name("重量(㎏)")]
        public string Weight { get; set; }
        [CsvHelper.Configuration.Attributes.Name("部位名")]
        public string PartName { get; set; }
        [CsvHelper.Configuration.Attributes.Name("分")]
        public string Bun { get; set; }
        [CsvHelper.Configuration.Attributes.Name("加")]
        public string JIa { get; set; }
        [CsvHelper.Configuration.Attributes.Name("切")]
        public string Qie { get; set; }
        [CsvHelper.Configuration.Attributes.Name("部材名称")]
        public string BuzaiName { get; set; }
        [CsvHelper.Configuration.Attributes.Name("建方")]
        public string Tataketa { get; set; }
        [CsvHelper.Configuration.Attributes.Name("出荷")]
        public string shipTo { get; set; }
        [CsvHelper.Configuration.Attributes.Name("分類")]
        public string Category { get; set; }
        [CsvHelper.Configuration.Attributes.Name("グループ")]
        public string Group { get; set; }
        [CsvHelper.Configuration.Attributes.Name("塗装名")]
        public string PaintName { get; set; }
        [CsvHelper.Configuration.Attributes.Name("キープラン")]
        public string KeyPlan { get; set; }
        [CsvHelper.Configuration.Attributes.Name("備考")]
        public string Remarks { get; set; }

        [CsvHelper.Configuration.Attributes.Name("サイズ")]
        public string sizeRef { get; set; }
        /// <summary>
        /// MasterFlag and sizeRef start as empty strings; every other string property stays null
        /// until it is set.
        /// </summary>
        public MasterObj()
        {
            MasterFlag = "";
            NewFlag = false;
            sizeRef = "";
        }

        /// <summary>
        /// Removes every dot from the material text, so A.B.C becomes ABC. materal must not be
        /// null, because Replace is called on it directly.
        /// </summary>
        public string GetMateralWithoutDot()
        {
            return materal.Replace(".", "");
        }
    }


    public class OutputObj
    {

        /// <summary>
        /// Copies every member except SamePageFlag, which the copy leaves false. baseObj becomes a
        /// new list with the same elements, so adding to or removing from the copy's list does not
        /// touch the source's list.
        /// </summary>
        public OutputObj(OutputObj obj)
        {
            this.PageNoPrefix = obj.PageNoPrefix;
            this.shortName = obj.shortName;
            this.Koku = obj.Koku;
            this.sMgrNo = obj.sMgrNo;
            this.JobNo = obj.JobNo;
            this.JobSymble = obj.JobSymble;
            this.JobName = obj.JobName;
            this.JobDetail = obj.JobDetail;
            this.Group = obj.Group;
            this.Tantao = obj.Tantao;
            this.Category = obj.Category;
            this.takekata = obj.takekata;
            this.shipto = obj.shipto;
            this.paintName = obj.paintName;
            this.LimitDate = obj.LimitDate;
            this.releaseDate = obj.releaseDate;


            this.dataName = obj.dataName;
            this.remark = obj.remark;
            this.count = obj.count;
            this.materal = obj.materal;
            this.size = obj.size;
            this.sizeRef = obj.sizeRef;
            this.materalType = obj.materalType;
            this.Joint = obj.Joint;
            this.Length = obj.Length;
            this.UnitWeight = obj.UnitWeight;
            this.Weight = obj.Weight;
            this.guidOfMaster = obj.guidOfMaster;
            this.baseObj = new List<CsvBaseObj>(obj.baseObj);
            this.ItaHeight = obj.ItaHeight;
            this.hasHole = obj.hasHole;
            this.sizeHight = obj.sizeHight;
            this.sizeWidth = obj.sizeWidth;
            this.Kkaisaki = obj.Kkaisaki;
            this.boltshort = obj.boltshort;
            this.mage = obj.mage;
            this.Meki = obj.Meki;
            this.PartName = obj.PartName;
        }

        /// <summary>
        /// Sets count to 0, leaves every flag false and sets several text fields to empty. size,
        /// materalType, Joint, Length, UnitWeight and Weight stay null until assigned.
        /// </summary>
        public OutputObj()
        {
            this.dataName = "";
            this.PartName = "";

            this.count = 0;
            this.materal = "";
            this.Meki = "";
            this.hasHole = false;
            this.sizeHight = 0;
            this.sizeWidth = 0;
            this.Kkaisaki = false;
            this.boltshort = false;
            this.mage = false;
        }

        public string PageNoPrefix = "";

        public string shortName = "";
        public string Koku = "";
        public string sMgrNo = "";
        public string JobNo = "";
        public string JobSymble = "";
        public string JobName = "";
        public string JobDetail = "";
        public string Group = "";
        public string Tantao = "";
        public string Category = "";
        public string takekata = "";
        public string shipto = "";
        public string paintName = "";
        public string LimitDate = "";
        public string releaseDate = "";


        public string dataName = "";
        public int count;
        public string materal;
        public string size;
        public double ItaHeight;

        /// <summary>
        /// Joint, UnitWeight and Weight are typed as object. All four properties have internal
        /// setters, so only code in this assembly can assign them.
        /// </summary>
        public object Joint
        {
            get;
            internal set;
        }

        public string Length
        {
            get;
            internal set;
        }

        public object UnitWeight
        {
            get;
            internal set;
        }

        public object Weight
        {
            get;
            internal set;
        }
        public bool hasHole;
        public int sizeHight;
        public int sizeWidth;
        public bool Kkaisaki;
        public bool boltshort;
        public bool mage;
        public string remark = "";
        public string sizeRef = "";

        public string Meki;
        public string PartName; /// 部位名
        public string materalType;

        public bool SamePageFlag;

        public Guid guidOfMaster;

        public List<CsvBaseObj> baseObj = new List<CsvBaseObj>();
    }

    /// <summary>
    /// Header values for one output page plus two images. The string fields default to empty and
    /// the images to null.
    /// </summary>
    public class PageObj
    {
        public string PageNoPrefix = "";
        public string PageNo = "";
        public string shortName = "";
        public string sMgrNo = "";
        public string JobNo = "";
        public string JobSymble = "";
        public string JobName = "";
        public string JobDetail = "";
        public string Group = "";
        public string Tantao = "";
        public string Category = "";
        public string takekata = "";
        public string shipto = "";
        public string paintName = "";
        public string LimitDate = "";
        public string releaseDate = "";
        public Image image1;

        public Image image2;
        private List<PageItem> listPageItem = new List<PageItem>();
    }
    /// <summary>
    /// Every value is text and starts empty, so an unset cell is an empty string rather than null.
    /// </summary>
    public class PageItem
    {
        public string dataName = "";
        public string materal = "";
        public string matera_size = "";
        public string Length = "";
        public string Joint = "";
        public string count = "";
        public string PartName = "";
        public string UnitWeight = "";
        public string Remark = "";
    }


    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls must come before any window is created, because
            // SetCompatibleTextRenderingDefault throws if a window already exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            KeyChecker.GetSerial();

            bool authorized = false;

            // カレントのLicenseに有効期限のあるkeyの形で保存されているかどうか
            if (File.Exists((@"LicenseKey.txt")))
            {
                string s = File.ReadAllText(@"LicenseKey.txt");
                // The key file is looked up in the current working directory and must hold a whole
                // number, apart from surrounding white space. A non-numeric or out-of-range value,
                // or any exception from CheckKey, lands in the catch and counts as not authorized.
                try
                {
                    authorized = KeyChecker.CheckKey(Convert.ToInt32(s));
                }
                catch
                {
                    authorized = false;
                }
            }
            else
            {
                authorized = false;
            }

            // Without a valid stored key, LoginForm is shown modally. Its IsAuthorized value is
            // read after it closes but before the using block disposes it.
            if (!authorized)
            {
                using (LoginForm loggingform = new LoginForm())
                {
                    loggingform.ShowDialog();
                    authorized = loggingform.IsAuthorized;
                }
            }

            // If neither check succeeds, Main returns without opening Form1 and the application
            // ends.
            if (authorized)
            {
                Application.Run(new Form1());
            }
        }
    }
}


namespace PurchaseOrderCreater
{
    /// <summary>
    /// Settings stored as XML. XmlSerializer writes each public read/write property as an element
    /// named after it, so a renamed property no longer picks up values from files saved earlier.
    /// </summary>
    [Serializable]
    public class Configuration
    {
        public string PagePerfix { get; set; }
        public string PageNo { get; set; }
        public string MgrNo { get; set; }
        public string ShortName { get; set; }
        public string PartName { get; set; }
        public string tatekata { get; set; }
        public string ShipTo { get; set; }
        public string Category { get; set; }
        public string PaintName { get; set; }
        public string JobName { get; set; }
        public string JobNo { get; set; }
        public string Koku { get; set; }
        public string JobSymble { get; set; }
        public string JobDetail { get; set; }
        public string Tantao { get; set; }
        public string Group { get; set; }
        public string Itaheight { get; set; }


        /// <summary>
        /// Opens the file read-only and deserializes it. A missing file or malformed XML throws,
        /// and elements absent from the file leave their properties null.
        /// </summary>
        public static Configuration Load(string fileName)
        {
            Configuration config = null;
            using (System.IO.FileStream fs = System.IO.File.OpenRead(fileName))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(Configuration));
                config = xmlSerializer.Deserialize(fs) as Configuration;
            }
            return config;
        }

        /// <summary>
        /// FileMode.Create replaces any existing file, so after a save the file holds only the
        /// current values.
        /// </summary>
        public void Save(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(Configuration));
                xmlSerializer.Serialize(fs, this);
            }
        }

        /// <summary>
        /// Check-box states are stored as strings, like the other settings.
        /// </summary>
        public string checkBoxGroup { get; set; }
        public string checkBoxShipTo { get; set; }
        public string checkBoxTatekata { get; set; }
        public string checkBoxPaint { get; set; }
        public string checkBoxCategory { get; set; }
        public string checkBoxSizeRef { get; set; }
        public string checkBoxGongqu { get; set; }
        public string checkBoxPoCategory { get; set; }
        public string checkBoxPoGroup { get; set; }
        public string checkboxPoShipto { get; set; }
        public string checkBoxPoTatekata { get; set; }
        public string checkBoxPoPaint { get; set; }
        public string checkBoxPoSizeino { get; set; }
        public string checkBoxPoKoku { get; set; }
        public string checkBoxPoDataName { get; set; }
        public string checkBoxPomateral { get; set; }
        public string checkBoxPoJoint { get; set; }
        public string checkBoxPoCount { get; set; }
        public string checkBoxPoLength { get; set; }
        public string checkBoxPoPartName { get; set; }
    }
}
