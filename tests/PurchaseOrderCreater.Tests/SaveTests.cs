using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using Xunit;

namespace PurchaseOrderCreater.Tests
{
    public class SaveTests
    {
        static Ui Result()
        {
            var ui = new Ui();
            ui.Write("MasterFile/注文済一覧表.csv", "ページNo,符号名,台数\nP0,old,1\n");
            ui.Open();
            ui.Get<ComboBox>("comboBoxShortName").Text = "ABC";
            ui.Get<ComboBox>("comboBoxPagePrefix").Text = "P";
            ui.Drop("textBoxFile", ui.Cad(Ui.Row("x1"), Ui.Row("x2"), Ui.Row("y1", "リブ", mat: "SN490")));
            return ui;
        }

        static string[] Master(Ui ui) => File.ReadAllLines(Path.Combine(ui.Dir, "MasterFile", "注文済一覧表.csv"), Ui.Sjis);

        // The whole result goes to Output/<略称>(部品)<prefix><from>-<prefix><to>.xlsx with a sheet of the source rows,
        // and the master list is written with each row's page and weight, the old one kept as a timestamped copy; a page whose
        // number cell was cleared saves too.
        [Fact]
        public void SaveWritesResultAndMasterList()
        {
            using (var ui = Result())
            {
                ui.Sheet[2, 10] = null;
                ui.Click("buttonSaveResult");
                Assert.Equal(new[] { "ファイルを保存しました" }, ui.Messages);
                using (var book = new ExcelPackage(new FileInfo(Path.Combine(ui.Dir, "Output", "ABC(部品)P1-P2.xlsx"))))
                {
                    var page = book.Workbook.Worksheets[1];
                    Assert.Equal(new object[] { "ABC", "y1", "2", "x1", "x2" }, new[] { "C4", "A12", "K44", "A53", "A54" }.Select(a => page.Cells[a].Value));
                    Assert.Equal(new[] { "G53*I53", "SUM(J53:J67)" }, new[] { "J53", "J81" }.Select(a => page.Cells[a].Formula));
                    Assert.Equal("cad 元データ", book.Workbook.Worksheets[2].Name);
                    Assert.Equal(4, book.Workbook.Worksheets[2].Dimension.End.Row);
                    Assert.Equal(new object[] { "重量(㎏)", "3" }, new[] { "O1", "O2" }.Select(a => book.Workbook.Worksheets[2].Cells[a].Value));
                }
                Assert.Equal(new[] { "P0,", "P2,3", "P2,3", "P,3" }, Master(ui).Skip(1).Select(l => l.Split(',')[0] + "," + l.Split(',')[16]));
                Assert.Equal("ページNo,符号名,台数", File.ReadAllLines(Directory.GetFiles(Path.Combine(ui.Dir, "MasterFile"), "注文済一覧表(*").Single(), Ui.Sjis)[0]);
            }
        }

        // Divided output writes one xlsx a page, each with its own source rows, and the master list.
        [Fact]
        public void DividedOutputWritesOneFileAPage()
        {
            using (var ui = Result())
            {
                ui.Click("buttonDividOutput");
                var files = Directory.GetFiles(Path.Combine(ui.Dir, "Output")).Select(Path.GetFileName).OrderBy(f => f);
                Assert.Equal(new[] { "ABC(部品)P1-リブ.xlsx", "ABC(部品)P2-ガセット.xlsx" }, files);
                using (var book = new ExcelPackage(new FileInfo(Path.Combine(ui.Dir, "Output", "ABC(部品)P2-ガセット.xlsx"))))
                {
                    Assert.Equal("x2", book.Workbook.Worksheets[1].Cells["A13"].Value);
                    Assert.Equal(3, book.Workbook.Worksheets[2].Dimension.End.Row);
                }
                Assert.Equal(5, Master(ui).Length);
            }
        }

        // After a result of three pages is saved, every master row carries the page its item stands on.
        [Fact]
        public void MasterRowsCarryTheirOwnPage()
        {
            using (var ui = new Ui())
            {
                ui.Open();
                ui.Get<CheckBox>("checkBoxPageOrder").Checked = false;
                ui.Get<TextBox>("textBoxPageNo").Text = "5";
                ui.Drop("textBoxFile", ui.Cad(Ui.Row("a1", mat: "SM490"), Ui.Row("b1", mat: "SN490"), Ui.Row("b2", mat: "SN490"), Ui.Row("c1")));
                ui.Click("buttonSaveResult");
                var pages = Master(ui).Skip(1).Select(l => l.Split(',')).ToDictionary(f => f[7], f => f[0]);
                Assert.Equal(new[] { "5", "6", "6", "7" }, new[] { "a1", "b1", "b2", "c1" }.Select(m => pages[m]));
            }
        }
    }
}
