/*
 * Checks the main window's settings side: the master lists under setting/, the page-order list,
 * kept header fields and check boxes, and the clear and check-all buttons. Each test builds a
 * fresh Ui, writes its input files before Open, since the window reads them at start, and drives
 * the controls by reflection through the Ui helpers. Close followed by Open stands in for a
 * restart, so what the second window shows can only come from the files the first one wrote.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PurchaseOrderCreater.Tests
{
    public class WindowTests
    {
        /// <summary>
        /// The seven page-break boxes that buttonCheckAllPage toggles as a group.
        /// </summary>
        static readonly string[] PageBoxes = { "checkBoxCategory", "checkBoxGroup", "checkBoxShipTo", "checkBoxTatekata", "checkBoxPaint", "checkBoxGongQu", "checkBoxSizeRef" };
        /// <summary>
        /// The twelve compare boxes that buttonAllCompare toggles as a group.
        /// </summary>
        static readonly string[] CompareBoxes = { "checkBoxPoCategory", "checkBoxPoGroup", "checkboxPoShipto", "checkBoxPoTatekata", "checkBoxPoPaint", "checkBoxPoSizeino",
            "checkBoxPoKoku", "checkBoxPomateral", "checkBoxPoJoint", "checkBoxPoCount", "checkBoxPoLength", "checkBoxPoPartName" };

        /// <summary>
        /// Ui.Write writes each list in Shift_JIS as a header line and one or two rows, so row 0 of
        /// each grid is the first data line.
        /// </summary>
        static void WriteMasterData(Ui ui)
        {
            ui.Write("setting/材質.csv", "材質\nSS400\nSN490B\n");
            ui.Write("setting/鋼材.csv", "サイズ,単重,PDF\nH-100x100,17.2,\n");
            ui.Write("setting/部品.csv", "注文マーク,材質,サイズ,長さ,部位名,単重,備考,メモ,PDF\np1,SS400,PL-9x100,250,ガセット,1.7,,,\n");
            ui.Write("setting/同ページ(部位名).csv", "部位名,サイズ分,長さ,まとめ\n吊りピース,False,100,True\n");
            ui.Write("setting/同ページ(材種).csv", "材種,材質,部位名\nPL,SS400,吊りピース\n");
        }

        // The window makes its folders, shows the template and loads the lists kept in setting/.
        [Fact]
        public void WindowOpensWithTemplateAndLists()
        {
            using (var ui = new Ui())
            {
                WriteMasterData(ui);
                // Written with the default encoding rather than Ui.Write's Shift_JIS, and before
                // Open so the list is loaded at start.
                File.WriteAllLines(Path.Combine(ui.Dir, "setting", "ページ順番.txt"), new[] { "リブ", "ガセット" });
                ui.Open();
                Assert.All(new[] { "Output", "setting", "MasterFile" }, d => Assert.True(Directory.Exists(Path.Combine(ui.Dir, d))));
                // The title, item header and total label of the single template page, which spans
                // rows 0 to 40.
                Assert.Equal(new[] { "購買指図書", "符号名", "合計" }, new[] { ui.Cell(0, 0), ui.Cell(10, 0), ui.Cell(39, 8) });
                Assert.Equal(41, ui.Sheet.RowCount);
                // Values come back as the text in the CSV, so 17.2 and 100 compare as strings, and
                // material row 1 is the second data line, SN490B.
                Assert.Equal(new object[] { "SN490B", "17.2", "ガセット", "100", "吊りピース" }, new[] { ui.Get<DataGridView>("dataGridViewMatrial").Rows[1].Cells[0],
                    ui.Get<DataGridView>("dataGridViewSteel").Rows[0].Cells[1], ui.Get<DataGridView>("dataGridViewParts").Rows[0].Cells[4],
                    ui.Get<DataGridView>("dataGridViewPartsName").Rows[0].Cells[2], ui.Get<DataGridView>("dataGridViewMateralType").Rows[0].Cells[2] }.Select(c => c.Value));
                Assert.Equal(new object[] { "リブ", "ガセット" }, ui.Get<ListBox>("listBoxPartNameOfPageOrder").Items.Cast<object>());
                Assert.True(ui.Get<CheckBox>("checkBoxPageOrder").Checked);
            }
        }

        // Edits in the master grids, and a drawing chosen with a PDF button, are saved in Shift_JIS by the save buttons
        // and read back at the next start.
        [Fact]
        public void MasterGridsAreSavedAndReadBack()
        {
            using (var ui = new Ui())
            {
                WriteMasterData(ui);
                ui.Open();
                var parts = ui.Get<DataGridView>("dataGridViewParts");
                var steel = ui.Get<DataGridView>("dataGridViewSteel");
                // The Ui timer answers the file dialog that each PDF-column click opens with this
                // path.
                ui.FileToPick = ui.Pdf("p1.pdf");
                // Column 8 of the parts grid and column 2 of the steel grid hold the PDF buttons,
                // and the read-back expects the chosen path one column to the right, in columns 9
                // and 3.
                Ui.Raise(parts, "OnCellContentClick", new DataGridViewCellEventArgs(8, 0));
                Ui.Raise(steel, "OnCellContentClick", new DataGridViewCellEventArgs(2, 0));
                parts.Rows[0].Cells[6].Value = "孔明";
                ui.Get<DataGridView>("dataGridViewPartsName").Rows[0].Cells[3].Value = false;
                ui.Get<DataGridView>("dataGridViewMateralType").Rows[0].Cells[1].Value = "SN490B";
                foreach (var button in new[] { "buttonSaveMatrial", "buttonSaveSteel", "buttonSaveParts", "buttonSave" })
                {
                    ui.Click(button);
                }
                // The note lands in the seventh field, 備考, leaving メモ empty behind it.
                Assert.StartsWith("p1,SS400,PL-9x100,250,ガセット,1.7,孔明,,", File.ReadAllLines(Path.Combine(ui.Dir, "setting", "部品.csv"), Ui.Sjis)[1]);
                // Reopening rebuilds every grid from the files the save buttons wrote.
                ui.Close();
                ui.Open();
                // The まとめ cell comes back as the bool false, not as text.
                Assert.Equal(new object[] { "SS400", ui.FileToPick, ui.FileToPick, "孔明", false, "SN490B" }, new[] { ui.Get<DataGridView>("dataGridViewMatrial").Rows[0].Cells[0],
                    ui.Get<DataGridView>("dataGridViewParts").Rows[0].Cells[9], ui.Get<DataGridView>("dataGridViewSteel").Rows[0].Cells[3], ui.Get<DataGridView>("dataGridViewParts").Rows[0].Cells[6],
                    ui.Get<DataGridView>("dataGridViewPartsName").Rows[0].Cells[3], ui.Get<DataGridView>("dataGridViewMateralType").Rows[0].Cells[1] }.Select(c => c.Value));
            }
        }

        // The page-order list is edited, moved, saved to setting/ページ順番.txt, and orders the pages by part name.
        [Fact]
        public void PageOrderListOrdersPages()
        {
            using (var ui = new Ui())
            {
                ui.Open();
                var list = ui.Get<ListBox>("listBoxPartNameOfPageOrder");
                foreach (var name in new[] { "ガセット", "吊りピース", "リブ" })
                {
                    ui.Get<TextBox>("textBoxPartNamePageOrder").Text = name;
                    ui.Click("buttonAddPartNameToPageOrder");
                }
                // Trace: the adds give ガセット, 吊りピース, リブ; moving index 2 up gives ガセット, リブ, 吊りピース;
                // moving index 0 down gives リブ, ガセット, 吊りピース; deleting index 2 leaves リブ, ガセット.
                list.SelectedIndex = 2;
                ui.Click("buttonMoveUp");
                list.SelectedIndex = 0;
                ui.Click("buttonMoveDown");
                list.SelectedIndex = 2;
                ui.Click("buttonDeletePageOrder");
                ui.Click("buttonSavePageOrder");
                Assert.Equal(new[] { "リブ", "ガセット" }, File.ReadAllLines(Path.Combine(ui.Dir, "setting", "ページ順番.txt")));
                ui.Drop("textBoxFile", ui.Cad(Ui.Row("g1"), Ui.Row("t1", "吊りピース"), Ui.Row("r1", "リブ")));
                // Rows 11, 52 and 93 are the first item rows of pages 1 to 3, each page being 41
                // rows, and 吊りピース, absent from the saved list, comes after the listed names.
                Assert.Equal(new[] { "リブ", "ガセット", "吊りピース" }, new[] { ui.Cell(11, 7), ui.Cell(52, 7), ui.Cell(93, 7) });
            }
        }

        // Header fields, their histories and the check boxes are written on close and restored at the next start.
        [Fact]
        public void SettingsAreKeptBetweenRuns()
        {
            using (var ui = new Ui())
            {
                ui.Open();
                ui.Get<ComboBox>("comboBoxShortName").Text = "ABC";
                ui.Get<ComboBox>("comboBoxKoku").Text = "2工区";
                ui.Get<TextBox>("textBoxTanto").Text = "山田";
                ui.Get<CheckBox>("checkBoxGroup").Checked = true;
                ui.Get<CheckBox>("checkBoxPoJoint").Checked = true;
                // Closing the window is what writes default.xml.
                ui.Close();
                Assert.True(File.Exists(Path.Combine(ui.Dir, "setting", "default.xml")));
                ui.Open();
                Assert.Equal(new[] { "ABC", "2工区", "山田" }, new[] { ui.Get<ComboBox>("comboBoxShortName").Text, ui.Get<ComboBox>("comboBoxKoku").Text, ui.Get<TextBox>("textBoxTanto").Text });
                Assert.Contains("ABC", ui.Get<ComboBox>("comboBoxShortName").Items.Cast<string>());
                Assert.True(ui.Get<CheckBox>("checkBoxGroup").Checked && ui.Get<CheckBox>("checkBoxPoJoint").Checked);
                // A box left unchecked stays unchecked, so restoring does not simply set every
                // box.
                Assert.False(ui.Get<CheckBox>("checkBoxPaint").Checked);
            }
        }

        // CheckAll sets every page-break or compare box and turns it red; a second press clears them.
        [Fact]
        public void CheckAllSetsAndClearsTheBoxes()
        {
            using (var ui = new Ui())
            {
                ui.Open();
                foreach (var group in new[] { new { Button = "buttonCheckAllPage", Boxes = PageBoxes }, new { Button = "buttonAllCompare", Boxes = CompareBoxes } })
                {
                    foreach (bool on in new[] { true, false })
                    {
                        ui.Click(group.Button);
                        // Each box is checked after each press: set and red after the first press,
                        // then clear and back to SystemColors.Control after the second.
                        Assert.All(group.Boxes.Select(ui.Get<CheckBox>), b => Assert.Equal((on, on ? Color.Red : SystemColors.Control), (b.Checked, b.BackColor)));
                    }
                }
            }
        }

        // Clear all puts the grid back to one template page and empties the file boxes.
        [Fact]
        public void ClearAllResetsGridAndFileBoxes()
        {
            using (var ui = new Ui())
            {
                ui.Open();
                // A size-reference file is dropped as well, so the clear must empty both file
                // boxes.
                ui.Drop("textBoxSizeRef", ui.Write("size.csv", "製品符号,寸法\nPa1,S-1\n"));
                ui.Drop("textBoxFile", ui.Cad(Ui.Row("x1"), Ui.Row("y1", mat: "SN490")));
                ui.Click("buttonAllClear");
                // One page of 41 rows, whatever the dropped list had produced.
                Assert.Equal(new[] { 1, 41 }, new[] { ui.Pages, ui.Sheet.RowCount });
                Assert.Null(ui.Cell(11, 0));
                Assert.Equal("", ui.Get<TextBox>("textBoxFile").Text + ui.Get<TextBox>("textBoxSizeRef").Text);
                ui.Drop("textBoxFile", ui.Cad(Ui.Row("z1")));
                // A new drop after clearing shows only its own mark, so no item rows of the
                // earlier list remain.
                Assert.Equal(new[] { "z1" }, ui.Marks(1));
            }
        }
    }
}
