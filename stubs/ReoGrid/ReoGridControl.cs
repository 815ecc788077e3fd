// A small stand-in for the unvell.ReoGrid spreadsheet control, written from this program's callers:
// the control that loads an xlsx sheet, paints its cells, scrolls, and handles clicks and drop-downs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.Events;

namespace unvell.ReoGrid
{
    // Cell (0,0) starts at client pixel (0,0) with no headers; a cell's client point is the sum of
    // the widths/heights before it plus AutoScrollPosition.
    public class ReoGridControl : ScrollableControl
    {
        private Worksheet sheet;
        private CellPosition selected;
        private DropdownCell openDropdown;

        public ReoGridControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            DoubleBuffered = true;
            BackColor = Color.White;
            AutoScroll = true;
            Attach(new Worksheet(100, 26));
        }

        public Worksheet CurrentWorksheet => sheet;

        public static IWorkbook CreateMemoryWorkbook() => new MemoryWorkbook();

        // Reads the xlsx file's first sheet into a new worksheet that becomes CurrentWorksheet.
        public void Load(string path)
        {
            Attach(Worksheet.LoadXlsx(path));
        }

        public void SetSettings(WorkbookSettings settings, bool value)
        {
        }

        private void Attach(Worksheet newSheet)
        {
            openDropdown?.PullUp();
            if (sheet != null)
            {
                sheet.Changed -= SheetChanged;
            }
            sheet = newSheet;
            selected = new CellPosition(0, 0);
            sheet.Changed += SheetChanged;
            SheetChanged(sheet, EventArgs.Empty);
        }

        private void SheetChanged(object sender, EventArgs e)
        {
            int[] tops = sheet.RowTops(), lefts = sheet.ColumnLefts();
            var size = new Size(lefts[lefts.Length - 1], tops[tops.Length - 1]);
            if (AutoScrollMinSize != size)
            {
                AutoScrollMinSize = size;
            }
            Invalidate();
        }

        // Index of the row/column whose span holds the offset, clamped to the existing ones.
        private static int Find(int[] starts, int offset)
        {
            int i = Array.BinarySearch(starts, offset);
            i = i >= 0 ? i : ~i - 1;
            while (i > 0 && i < starts.Length - 1 && starts[i] == starts[i + 1])
            {
                i++;
            }
            return Math.Max(0, Math.Min(i, starts.Length - 2));
        }

        // The client bounds of the cell's merged area (or of the cell alone).
        private Rectangle CellBounds(int[] tops, int[] lefts, int row, int col)
        {
            MergedRange m = sheet.FindMerge(row, col) ?? new MergedRange(row, col, row, col);
            int lastRow = Math.Min(m.LastRow, tops.Length - 2) + 1, lastCol = Math.Min(m.LastCol, lefts.Length - 2) + 1;
            return new Rectangle(lefts[m.Col] + AutoScrollPosition.X, tops[m.Row] + AutoScrollPosition.Y,
                lefts[lastCol] - lefts[m.Col], tops[lastRow] - tops[m.Row]);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int[] tops = sheet.RowTops(), lefts = sheet.ColumnLefts();
            if (tops.Length < 2 || lefts.Length < 2)
            {
                return;
            }
            Point o = AutoScrollPosition;
            Rectangle clip = e.ClipRectangle;
            int r0 = Find(tops, clip.Top - o.Y), r1 = Find(tops, clip.Bottom - o.Y);
            int c0 = Find(lefts, clip.Left - o.X), c1 = Find(lefts, clip.Right - o.X);
            var drawn = new HashSet<MergedRange>();
            using (var pen = new Pen(Color.LightGray))
            {
                for (int r = r0; r <= r1; r++)
                {
                    for (int c = c0; c <= c1; c++)
                    {
                        MergedRange m = sheet.FindMerge(r, c);
                        if (m == null || drawn.Add(m))
                        {
                            PaintArea(e.Graphics, pen, CellBounds(tops, lefts, r, c), sheet.GetCell(m?.Row ?? r, m?.Col ?? c));
                        }
                    }
                }
            }
            if (selected.Row < tops.Length - 1 && selected.Col < lefts.Length - 1)
            {
                Rectangle sel = CellBounds(tops, lefts, selected.Row, selected.Col);
                using (var brush = new SolidBrush(Color.FromArgb(40, Color.RoyalBlue)))
                using (var pen = new Pen(Color.RoyalBlue, 2))
                {
                    e.Graphics.FillRectangle(brush, sel);
                    e.Graphics.DrawRectangle(pen, sel.X + 1, sel.Y + 1, sel.Width - 2, sel.Height - 2);
                }
            }
        }

        private void PaintArea(System.Drawing.Graphics g, Pen pen, Rectangle bounds, Cell cell)
        {
            g.DrawRectangle(pen, bounds);
            if (cell == null || bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }
            GraphicsState state = g.Save();
            g.SetClip(bounds, CombineMode.Intersect);
            bool isNumber;
            string text = cell.GetDisplayText(out isNumber);
            if (text.Length > 0)
            {
                using (var format = new StringFormat(StringFormatFlags.NoWrap))
                {
                    format.LineAlignment = StringAlignment.Center;
                    format.Alignment = isNumber ? StringAlignment.Far : StringAlignment.Near;
                    var layout = new RectangleF(bounds.X + 2, bounds.Y, bounds.Width - 4, bounds.Height);
                    g.DrawString(text, Font, SystemBrushes.WindowText, layout, format);
                }
            }
            cell.Body?.Paint(g, bounds);
            g.Restore(state);
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
        }

        // A right-click belongs to the grid (CellMouseDown): its context-menu message does not go on to the parent's menu.
        protected override void WndProc(ref Message m)
        {
            if (m.Msg != 0x7B) // WM_CONTEXTMENU
            {
                base.WndProc(ref m);
            }
        }

        // Selects the cell under the point, raises CellMouseDown and SelectionRangeChanged, then opens
        // the cell's drop-down on a left click.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            int[] tops = sheet.RowTops(), lefts = sheet.ColumnLefts();
            int x = e.X - AutoScrollPosition.X, y = e.Y - AutoScrollPosition.Y;
            if (x < 0 || y < 0 || x >= lefts[lefts.Length - 1] || y >= tops[tops.Length - 1])
            {
                return;
            }
            selected = new CellPosition(Find(tops, y), Find(lefts, x));
            Interaction.MouseButtons button = e.Button == MouseButtons.Left ? Interaction.MouseButtons.Left
                : e.Button == MouseButtons.Right ? Interaction.MouseButtons.Right
                : e.Button == MouseButtons.Middle ? Interaction.MouseButtons.Middle : Interaction.MouseButtons.None;
            sheet.RaiseMouseDown(new CellMouseEventArgs(selected, button));
            Invalidate();
            var dropdown = sheet.GetCell(selected.Row, selected.Col)?.Body as DropdownCell;
            if (e.Button == MouseButtons.Left && dropdown != null && !dropdown.IsOpen)
            {
                Rectangle cell = CellBounds(sheet.RowTops(), sheet.ColumnLefts(), selected.Row, selected.Col);
                openDropdown?.PullUp();
                openDropdown = dropdown;
                dropdown.PushDown(this, new Rectangle(cell.X, cell.Bottom,
                    Math.Max(dropdown.MinimumDropdownWidth, cell.Width), dropdown.DropdownPanelHeight));
            }
        }
    }
}
