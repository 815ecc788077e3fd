using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using unvell.ReoGrid.CellTypes;
using Xunit;

namespace PurchaseOrderCreater.Tests
{
    public class DrawingTests
    {
        // Picks from the drop-down lists fill an item row: A and H from the parts list (with the part's drawing),
        // B from the materials, C from the steel sizes (with the unit weight); the lists filter by sizes written with "*",
        // and a steel size is picked by its weight cell.
        [Fact]
        public void DropDownPicksFillTheRow()
        {
            using (var ui = new Ui())
            {
                string pdf = ui.Pdf("p1.pdf");
                ui.Write("setting/部品.csv", "注文マーク,材質,サイズ,長さ,部位名,単重,備考,メモ,PDF\np1,SS400,PL-9x100,250,ガセット,1.7,孔明,,"
                    + pdf + "\np2,SN490B,FB-6*50,300,リブ,2.4,,,\n");
                ui.Write("setting/材質.csv", "材質\nSS400\nSN490B\n");
                ui.Write("setting/鋼材.csv", "サイズ,単重,PDF\nH-100x100,17.2,\nH-100*50,9.3,\n");
                ui.Open();
                ui.Pick(11, 0, 0);
                Assert.Equal(new[] { "SS400", "PL-9x100", "250", "ガセット", "1.7", "孔明" }, new[] { 1, 2, 4, 7, 8, 10 }.Select(c => ui.Cell(11, c)));
                Assert.IsType<ImageCell>(ui.Sheet.Cells["A27"].Body);
                ui.Pick(12, 7, 0, "6*5");
                Assert.Equal(new[] { "p2", "SN490B", "FB-6*50", "300", "2.4" }, new[] { 0, 1, 2, 4, 8 }.Select(c => ui.Cell(12, c)));
                ui.Pick(13, 1, 1);
                Assert.Equal("SN490B", ui.Cell(13, 1));
                ui.Pick(13, 2, 0, "100*", 1);
                Assert.Equal(new[] { "H-100*50", "9.3" }, new[] { ui.Cell(13, 2), ui.Cell(13, 8) });
            }
        }

        // The picture-area menu places a picked PDF, and a DXF through the AutoCAD console of button2's folder,
        // into the page's left and right picture cells, the PDF while a viewer holds it open; clicks on and off a picture
        // keep it; both go into the saved xlsx; delete clears one.
        [Fact]
        public void PictureMenuPlacesPdfAndDxfDrawingsAndDeletes()
        {
            using (var ui = new Ui())
            {
                ui.Open();
                ui.Get<TextBox>("textBox2").Text = AppDomain.CurrentDomain.BaseDirectory;
                ui.FileToPick = ui.Pdf("left.pdf");
                ui.Press(30, 1, MouseButtons.Right);
                Assert.False(ui.Get<ContextMenuStrip>("contextMenuStrip3").Visible);
                using (new FileStream(ui.FileToPick, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    ui.Click("SelectPdfMenuItem");
                }
                ui.FileToPick = ui.Write("right.dxf", "0\nSECTION\n2\nENTITIES\n0\nLINE\n8\n0\n10\n0\n20\n0\n11\n100\n21\n50\n0\nENDSEC\n0\nEOF\n");
                ui.Press(35, 8, MouseButtons.Right);
                ui.Click("SelectPdfMenuItem");
                ui.Press(26, 0, MouseButtons.Left);
                ui.Press(12, 0, MouseButtons.Left);
                Assert.NotNull(((ImageCell)ui.Sheet.Cells["A27"].Body).Image);
                Assert.NotNull(((ImageCell)ui.Sheet.Cells["F27"].Body).Image);
                Assert.False(File.Exists(Path.Combine(ui.Dir, "right-Model.pdf")));
                ui.Click("buttonSaveResult");
                using (var book = new ExcelPackage(new FileInfo(Directory.GetFiles(Path.Combine(ui.Dir, "Output")).Single())))
                {
                    Assert.Equal(2, book.Workbook.Worksheets[1].Drawings.Count);
                }
                ui.Press(28, 0, MouseButtons.Right);
                ui.Click("DeleteImageMenuItem");
                Assert.Null(ui.Sheet.Cells["A27"].Body);
                Assert.NotNull(ui.Sheet.Cells["F27"].Body);
            }
        }
    }
}
