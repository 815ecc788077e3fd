// A small stand-in for the unvell.ReoGrid spreadsheet control, written from this program's callers:
// cell bodies (an image drawn over its cell, a cell that opens a drop-down panel under itself).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace unvell.ReoGrid.CellTypes
{
    public enum ImageCellViewMode
    {
        Zoom,
    }

    public abstract class CellBody
    {
        // The cell this body is attached to.
        public Cell Cell { get; internal set; }

        // Draws the body inside the cell's (merged) area, given in client pixels.
        internal virtual void Paint(System.Drawing.Graphics g, Rectangle bounds)
        {
        }
    }

    public class ImageCell : CellBody
    {
        public ImageCell(Image image)
        {
            Image = image;
        }

        public ImageCell(Image image, ImageCellViewMode viewMode) : this(image)
        {
        }

        public Image Image { get; private set; }

        // Scales the image to fit the area, keeping its aspect ratio, centred.
        internal override void Paint(System.Drawing.Graphics g, Rectangle bounds)
        {
            bounds.Inflate(-1, -1);
            if (Image == null || Image.Width <= 0 || Image.Height <= 0 || bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }
            double scale = Math.Min((double)bounds.Width / Image.Width, (double)bounds.Height / Image.Height);
            int w = (int)(Image.Width * scale), h = (int)(Image.Height * scale);
            g.DrawImage(Image, bounds.X + (bounds.Width - w) / 2, bounds.Y + (bounds.Height - h) / 2, w, h);
        }
    }

    public class DropdownCell : CellBody
    {
        private Panel panel;
        private Control shown;

        public Control DropdownControl { get; set; }

        public int MinimumDropdownWidth { get; set; }

        public int DropdownPanelHeight { get; set; } = 200;

        public event EventHandler DropdownClosed;

        internal bool IsOpen
        {
            get { return panel != null; }
        }

        // Called when the drop-down control (or a control inside it) loses focus.
        protected virtual void OnDropdownControlLostFocus()
        {
            PullUp();
        }

        // Shows a panel holding DropdownControl at the given client bounds of the grid control and focuses it.
        internal void PushDown(Control owner, Rectangle bounds)
        {
            if (panel != null || DropdownControl == null)
            {
                return;
            }
            shown = DropdownControl;
            panel = new Panel { Bounds = bounds, BorderStyle = BorderStyle.FixedSingle, BackColor = SystemColors.Window };
            shown.Dock = DockStyle.Fill;
            panel.Controls.Add(shown);
            owner.Controls.Add(panel);
            panel.BringToFront();
            shown.Leave += ShownLeave;
            shown.Focus();
        }

        // Closes the drop-down panel, if open, and raises DropdownClosed.
        public void PullUp()
        {
            Panel p = panel;
            if (p == null)
            {
                return;
            }
            panel = null;
            shown.Leave -= ShownLeave;
            Control owner = p.Parent;
            if (owner != null)
            {
                if (p.ContainsFocus)
                {
                    owner.Focus();
                }
                owner.Controls.Remove(p);
                owner.Invalidate();
            }
            p.Controls.Remove(shown);
            p.Dispose();
            shown = null;
            DropdownClosed?.Invoke(this, EventArgs.Empty);
        }

        private void ShownLeave(object sender, EventArgs e)
        {
            OnDropdownControlLostFocus();
        }

        // A small arrow at the cell's right edge shows that the cell has a drop-down.
        internal override void Paint(System.Drawing.Graphics g, Rectangle bounds)
        {
            int x = bounds.Right - 12, y = bounds.Y + bounds.Height / 2 - 2;
            g.FillPolygon(Brushes.DimGray, new[] { new Point(x, y), new Point(x + 8, y), new Point(x + 4, y + 4) });
        }
    }
}
