// A small stand-in for the unvell.ReoGrid spreadsheet control, written from this program's callers:
// event arguments, mouse buttons, number formats, and the namespaces the program imports but calls nothing from.
using System;

namespace unvell.ReoGrid.Events
{
    public class CellMouseEventArgs : EventArgs
    {
        public CellMouseEventArgs(CellPosition cellPosition, Interaction.MouseButtons buttons)
        {
            CellPosition = cellPosition;
            Buttons = buttons;
        }

        public CellPosition CellPosition { get; private set; }

        public Interaction.MouseButtons Buttons { get; private set; }
    }

    public class RangeEventArgs : EventArgs
    {
    }
}

namespace unvell.ReoGrid.Interaction
{
    public enum MouseButtons
    {
        None,
        Left,
        Right,
        Middle,
    }
}

namespace unvell.ReoGrid.DataFormat
{
    public enum CellDataFormatFlag
    {
        Number,
    }

    public class NumberDataFormatter
    {
        public class NumberFormatArgs
        {
            public bool UseSeparator { get; set; }

            public int DecimalPlaces { get; set; }
        }
    }
}

namespace unvell.ReoGrid.Graphics
{
    internal class Unused
    {
    }
}

namespace unvell.ReoGrid.IO
{
    internal class Unused
    {
    }
}

namespace unvell.ReoGrid.Formula
{
    internal class Unused
    {
    }
}

namespace unvell.ReoGrid.Data
{
    internal class Unused
    {
    }
}

namespace unvell.ReoGrid.Rendering
{
    internal class Unused
    {
    }
}

namespace unvell.ReoGrid.Dialog
{
    internal class Unused
    {
    }
}

namespace unvell.ReoGrid.Drawing.Shapes
{
    internal class Unused
    {
    }
}
