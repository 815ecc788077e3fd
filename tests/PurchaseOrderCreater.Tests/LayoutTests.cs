using System.IO;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid.CellTypes;
using Xunit;

namespace PurchaseOrderCreater.Tests
{
    public class LayoutTests
    {
        // A CAD list picked with the Browse button is merged, laid out, headed, sorted by mark, and a part's drawing is placed.
        [Fact]
        public void BrowsedCadListIsLaidOutWithHeadersAndDrawing()
        {
            using (var ui = new Ui())
            {
                string pdf = ui.Pdf("b1.pdf");
                ui.Write("setting/部品.csv", "注文マーク,材質,サイズ,長さ,部位名,単重,備考,メモ,PDF\nb1,SS400,PL-9x100,200,ガセット,1.5,,," + pdf + "\n");
                ui.Open();
                ui.Get<ComboBox>("comboBoxShortName").Text = "ABC";
                ui.FileToPick = ui.Cad(Ui.Row("b10"), Ui.Row("b1"), Ui.Row("b2"), Ui.Row("b1"));
                ui.Click("buttonBrowseFile");
                Assert.Equal(ui.FileToPick, ui.Get<TextBox>("textBoxFile").Text);
                Assert.Equal(1, ui.Pages);
                Assert.Equal(new[] { "b1", "b2", "b10" }, ui.Marks(1));
                Assert.Equal(new[] { "SS400", "PL-9x100", "200", "4", "ガセット", "1.5" }, new[] { 1, 2, 4, 6, 7, 8 }.Select(c => ui.Cell(11, c)));
                Assert.Equal("ABC", ui.Cell(3, 2));
                Assert.Equal("1", ui.Cell(2, 10));
                Assert.Equal(new[] { "6", "12" }, new[] { ui.Cell(11, 9), ui.Cell(39, 9) }); // 重量 = 本数 × 単位重量, 合計
                Assert.IsType<ImageCell>(ui.Sheet.Cells["A27"].Body);
            }
        }

        // A size reference dropped on its box maps 製品符号 to 寸法, in quoted cells too and past a blank line; with its check
        // box the size heads the pages and breaks them.
        [Fact]
        public void SizeReferenceFillsAndBreaksPages()
        {
            using (var ui = new Ui())
            {
                ui.Open();
                ui.Drop("textBoxSizeRef", ui.Write("size.csv", "工事,x\n\"製品符号\",\"寸法\"\n\"Pa1\",\"S-1\"\nPa2,S-2\n\n"));
                ui.Get<CheckBox>("checkBoxSizeRef").Checked = true;
                ui.Drop("reoGridControl1", ui.Cad(Ui.Row("a1"), Ui.Row("a2")));
                Assert.Equal(2, ui.Pages);
                Assert.Equal(new[] { "S-1", "a1", "S-2", "a2" }, new[] { ui.Cell(3, 8), ui.Cell(11, 0), ui.Cell(44, 8), ui.Cell(52, 0) });
            }
        }

        // The update button writes the header fields into every page, page numbers running on from the start page.
        [Fact]
        public void UpdateWritesHeaderFieldsIntoEveryPage()
        {
            using (var ui = new Ui())
            {
                ui.Open();
                ui.Click("buttonAddPage");
                ui.Get<ComboBox>("comboBoxPagePrefix").Text = "P";
                ui.Get<TextBox>("textBoxPageNo").Text = "7";
                ui.Get<ComboBox>("comboBoxShortName").Text = "ABC";
                ui.Get<ComboBox>("comboBoxJobNo").Text = "J-1";
                ui.Get<TextBox>("textBoxTanto").Text = "山田";
                ui.Get<ComboBox>("comboBoxJobDetail").Text = "部品";
                ui.Click("buttonUpdate");
                foreach (int top in new[] { 0, 41 })
                {
                    Assert.Equal(new[] { "P", "ABC", "J-1", "山田", "部品" }, new[] { ui.Cell(top + 2, 9), ui.Cell(top + 3, 2), ui.Cell(top + 4, 0), ui.Cell(top + 6, 10), ui.Cell(top + 8, 7) });
                }
                Assert.Equal(new[] { "7", "8" }, new[] { ui.Cell(2, 10), ui.Cell(43, 10) });
            }
        }

        // A blank template page is appended; the page-menu of a right-clicked page removes it and renumbers the rest.
        [Fact]
        public void PagesAreAddedAndDeleted()
        {
            using (var ui = new Ui())
            {
                ui.Open();
                ui.Drop("textBoxFile", ui.Cad(Ui.Row("x1"), Ui.Row("y1", mat: "SN490")));
                Assert.Equal(new[] { "y1", "x1" }, ui.Marks(1).Concat(ui.Marks(2)));
                ui.Click("buttonAddPage");
                Assert.Equal(3, ui.Pages);
                Assert.Equal(123, ui.Sheet.RowCount);
                Assert.Equal("購買指図書", ui.Cell(82, 0));
                Assert.Null(ui.Cell(93, 0));
                ui.Press(5, 5, MouseButtons.Right);
                ui.Click("deleteThisPageToolStripMenuItem");
                Assert.Equal(2, ui.Pages);
                Assert.Equal(82, ui.Sheet.RowCount);
                Assert.Equal(new[] { "x1" }, ui.Marks(1));
                Assert.Equal(new[] { "1", "2" }, new[] { ui.Cell(2, 10), ui.Cell(43, 10) });
            }
        }

        // Equal rows merge (by group only when that page-break box is checked); a page holds 15 rows; a checked field breaks pages.
        [Fact]
        public void RowsMergeAndPagesBreakAtFifteenRowsAndOnCheckedFields()
        {
            foreach (bool byGroup in new[] { false, true })
            {
                using (var ui = new Ui())
                {
                    ui.Open();
                    ui.Get<CheckBox>("checkBoxGroup").Checked = byGroup;
                    var rows = Enumerable.Range(1, 16).Select(i => Ui.Row("m" + i)).Concat(new[] { Ui.Row("a1"), Ui.Row("a1"), Ui.Row("a1", group: "G2") });
                    ui.Drop("textBoxFile", ui.Cad(rows.ToArray()));
                    var marks = Enumerable.Range(1, ui.Pages).Select(p => ui.Marks(p)).ToList();
                    Assert.Equal(byGroup ? new[] { 15, 2, 1 } : new[] { 15, 2 }, marks.Select(m => m.Length));
                    var counts = Enumerable.Range(0, ui.Pages * 41).Where(r => ui.Cell(r, 0) == "a1").Select(r => ui.Cell(r, 6));
                    Assert.Equal(byGroup ? new[] { "4", "2" } : new[] { "6" }, counts);
                }
            }
        }

        // Counts already in MasterFile/注文済一覧表.csv are taken off, but only when a compare box is checked: a part ordered
        // in full gives no row, one ordered in part gives the rest, marked 分割 in the master list.
        [Fact]
        public void OrderedCountsAreSubtractedWhenACompareBoxIsChecked()
        {
            foreach (bool compare in new[] { false, true })
            {
                using (var ui = new Ui())
                {
                    ui.Write("MasterFile/注文済一覧表.csv", "ページNo,Flag,符号名,材質,材種,寸法,長さ(㎜),台数,部位名\n1,,a1,SS400,PL,9x100,200,4,ガセット\n1,,b1,SS400,PL,9x100,200,1,ガセット\n");
                    ui.Open();
                    ui.Get<CheckBox>("checkBoxPoPartName").Checked = compare;
                    ui.Drop("textBoxFile", ui.Cad(Ui.Row("a1"), Ui.Row("a1"), Ui.Row("b1", count: 3), Ui.Row("c1", count: 1)));
                    Assert.Equal(compare ? new[] { "b1", "c1" } : new[] { "a1", "b1", "c1" }, ui.Marks(1));
                    Assert.Equal(compare ? "2" : "3", ui.Cell(compare ? 11 : 12, 6));
                    ui.Click("buttonSaveResult");
                    var master = File.ReadAllLines(Path.Combine(ui.Dir, "MasterFile", "注文済一覧表.csv"), Ui.Sjis);
                    Assert.Equal(compare ? 5 : 7, master.Length);
                    Assert.Equal(compare, master.Any(l => l.StartsWith("1,分割,") && l.Contains(",b1,")));
                }
            }
        }

        // Same-page settings gather a part's rows of the set length, material and type on one page, once each, without and with
        // the page-order list (there through まとめ); rows outside the setting keep their own pages, and a row after a same-page
        // group starts a page of its own.
        [Fact]
        public void SamePageSettingsGatherPartsOnOnePage()
        {
            foreach (bool pageOrder in new[] { false, true })
            {
                using (var ui = new Ui())
                {
                    ui.Write("setting/同ページ(部位名).csv", "部位名,サイズ分,長さ,まとめ\n吊りピース,False,100,True\n");
                    ui.Write("setting/同ページ(材種).csv", "材種,材質,部位名\nPL,SS400,吊りピース\n");
                    ui.Open();
                    ui.Get<CheckBox>("checkBoxPageOrder").Checked = pageOrder;
                    ui.Drop("textBoxFile", ui.Cad(Ui.Row("g1", mat: "SM400"), Ui.Row("g2", mat: "SM400"), Ui.Row("t1", "吊りピース", len: 100),
                        Ui.Row("t2", "吊りピース", "12x100", len: 100), Ui.Row("t3", "吊りピース", mat: "SN490", len: 100), Ui.Row("t4", "吊りピース", mat: "SUS304", len: 100)));
                    var pages = Enumerable.Range(1, ui.Pages).Select(p => string.Join(",", ui.Marks(p))).ToList();
                    Assert.Equal(pageOrder ? new[] { "t1,t2,t3,t4", "g1,g2" } : new[] { "g1,g2", "t1,t2", "t3", "t4" }, pages);
                    ui.Click("buttonAllClear");
                    ui.Drop("textBoxFile", ui.Cad(Ui.Row("s1"), Ui.Row("v1"), Ui.Row("t1", "吊りピース", len: 100)));
                    pages = Enumerable.Range(1, ui.Pages).Select(p => string.Join(",", ui.Marks(p))).ToList();
                    Assert.Equal(pageOrder ? new[] { "t1", "s1,v1" } : new[] { "s1", "t1", "v1" }, pages);
                }
            }
        }

        // CustomComparer puts marks in natural order: numbers by value, then the shorter first.
        [Fact]
        public void MarksSortInNaturalOrder()
        {
            var marks = new[] { "a10", "b1", "a2", "a1x", "a1", "9", "12" };
            Assert.Equal(new[] { "9", "12", "a1", "a1x", "a2", "a10", "b1" }, marks.OrderBy(m => m, new CustomComparer()));
        }

        // Mistakes the code checks for change nothing: deleting the only page, moving the first page-order entry up, a drop with no file.
        [Fact]
        public void HarmlessMistakesChangeNothing()
        {
            using (var ui = new Ui())
            {
                ui.Open();
                ui.Press(5, 5, MouseButtons.Right);
                ui.Click("deleteThisPageToolStripMenuItem");
                Assert.Equal(41, ui.Sheet.RowCount);
                var order = ui.Get<ListBox>("listBoxPartNameOfPageOrder");
                order.Items.AddRange(new object[] { "A", "B" });
                order.SelectedIndex = 0;
                ui.Click("buttonMoveUp");
                Assert.Equal(new object[] { "A", "B" }, order.Items.Cast<object>());
                Ui.Raise(ui.Get<Control>("textBoxFile"), "OnDragDrop", new DragEventArgs(new DataObject("some text"), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
                Assert.Equal("", ui.Get<TextBox>("textBoxFile").Text);
                Assert.Equal(1, ui.Pages);
            }
        }
    }
}
