// Test helpers: a fresh working folder, the main window (behind the licence check, as the tests begin there),
// the user's gestures on its controls, and an answerer for the modal dialogs the program opens.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using PurchaseOrderCreater;
using unvell.ReoGrid;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PurchaseOrderCreater.Tests
{
    public class Ui : IDisposable
    {
        public static readonly Encoding Sjis = Encoding.GetEncoding("SHIFT_JIS");
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "poc-" + Guid.NewGuid().ToString("N"));
        public readonly List<string> Messages = new List<string>();
        public Form1 Form;
        public string FileToPick;
        readonly Timer answerer = new Timer { Interval = 100 };

        public Ui()
        {
            Directory.CreateDirectory(Path.Combine(Dir, "template"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "template", "template.xlsx"), Path.Combine(Dir, "template", "template.xlsx"));
            Environment.CurrentDirectory = Dir;
            // Mono's file dialogs open on the Desktop folder and cannot open a file where it is missing.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.GetTempPath());
            answerer.Tick += Answer;
            answerer.Start();
        }

        public Ui Open()
        {
            Form = new Form1();
            Form.Show();
            Application.DoEvents();
            return this;
        }

        public void Close()
        {
            Form.Close();
            Form = null;
        }

        public void Dispose()
        {
            answerer.Dispose();
            Form?.Close();
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(Dir, true);
        }

        public const string CadHead = "工区,製品符号,No,符号名,材質,材種,寸法,継手名,長さ(㎜),台数,単位重量,重量(㎏),部位名,グループ,建方,出荷,分類,塗装名,備考";

        // One member row of a CAD list; its 製品符号 is P and the mark.
        public static string Row(string mark, string part = "ガセット", string size = "9x100", int count = 2, string group = "G1", string mat = "SS400", int len = 200) =>
            "1工区,P" + mark + ",1," + mark + "," + mat + ",PL," + size + ",," + len + "," + count + ",1.5," + count * 1.5 + "," + part + "," + group + ",,,,,";

        public string Cad(params string[] rows) => Write("cad.csv", CadHead + "\n" + string.Join("\n", rows) + "\n");

        // A one-page PDF drawn by ghostscript.
        public string Pdf(string name)
        {
            string path = Path.Combine(Dir, name);
            Process.Start("gs", "-q -sDEVICE=pdfwrite -o \"" + path + "\" -c \"newpath 100 100 moveto 400 500 lineto stroke showpage\"").WaitForExit();
            return path;
        }

        public string Write(string name, string text)
        {
            string path = Path.Combine(Dir, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text, Sjis);
            return path;
        }

        public T Get<T>(string field) => (T)typeof(Form1).GetField(field, Any).GetValue(Form);

        public Worksheet Sheet => Get<ReoGridControl>("reoGridControl1").CurrentWorksheet;

        public int Pages => (int)typeof(Form1).GetField("totalpage", Any).GetValue(Form);

        public string Cell(int row, int col) => Sheet[row, col]?.ToString();

        // The marks in column A of a page's item rows, down to the first empty one.
        public string[] Marks(int page) =>
            Enumerable.Range((page - 1) * 41 + 11, 15).Select(r => Cell(r, 0)).TakeWhile(m => m != null).ToArray();

        public static void Raise(object target, string method, params object[] args) =>
            target.GetType().GetMethods(Any).First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(target, args);

        public void Click(string control) => Raise(Get<Component>(control), "OnClick", EventArgs.Empty);

        public void Drop(string control, params string[] files) =>
            Raise(Get<Control>(control), "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));

        // A mouse click on the grid cell at (row, col), at the pixel where the user would press it: the window's
        // button-down and button-up messages.
        public void Press(int row, int col, MouseButtons button)
        {
            int[] widths = { 160, 120, 100, 70, 110, 110, 70, 110, 70, 110, 110 };
            int y = Enumerable.Range(0, row).Sum(r => Sheet.GetRowHeight(r)) + Sheet.GetRowHeight(row) / 2;
            var grid = Get<Control>("reoGridControl1");
            bool right = button == MouseButtons.Right;
            var at = (IntPtr)(y << 16 | widths.Take(col).Sum() + 5);
            Raise(grid, "WndProc", Message.Create(grid.Handle, right ? 0x204 : 0x201, (IntPtr)(right ? 2 : 1), at)); // WM_xBUTTONDOWN
            Raise(grid, "WndProc", Message.Create(grid.Handle, right ? 0x205 : 0x202, IntPtr.Zero, at)); // WM_xBUTTONUP
            Application.DoEvents();
        }

        // A right-click on a cell of an item row, a click that opens its drop-down list, the filter typed, and a double-click
        // on a cell of the list.
        public void Pick(int row, int col, int listRow, string filter = "", int listCol = 0)
        {
            Press(row, col, MouseButtons.Right);
            Press(row, col, MouseButtons.Left);
            AllControls(Get<Control>("reoGridControl1")).OfType<TextBox>().Single().Text = filter;
            var list = AllControls(Get<Control>("reoGridControl1")).OfType<DataGridView>().Single();
            list.CurrentCell = list.Rows[listRow].Cells[listCol];
            Raise(list, "OnDoubleClick", EventArgs.Empty);
        }

        // Closes each message box, keeping its text, and answers each file dialog with FileToPick.
        void Answer(object sender, EventArgs e)
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                var text = dialog.GetType().GetField("msgbox_text", Any);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(dialog));
                    dialog.Close();
                }
                else if (dialog.AcceptButton != null && FileToPick != null)
                {
                    AllControls(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = FileToPick;
                    ((Button)dialog.AcceptButton).PerformClick();
                }
            }
        }

        static IEnumerable<Control> AllControls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
    }
}
