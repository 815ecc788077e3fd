// A small stand-in for the unvell.ReoGrid spreadsheet control, written from this program's callers:
// the worksheet model (cells, row heights, column widths, merged ranges, number formats) and the memory workbook.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using OfficeOpenXml;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.Events;

namespace unvell.ReoGrid
{
    public enum WorkbookSettings
    {
        DelayEvaluateVisibleCellsOnly,
    }

    public interface IWorkbook
    {
        IList<Worksheet> Worksheets { get; }

        void Load(string path);
    }

    internal class MemoryWorkbook : IWorkbook
    {
        private readonly List<Worksheet> sheets = new List<Worksheet> { new Worksheet(100, 26) };

        public IList<Worksheet> Worksheets => sheets;

        public void Load(string path)
        {
            Worksheet sheet = Worksheet.LoadXlsx(path);
            sheets.Clear();
            sheets.Add(sheet);
        }
    }

    public struct CellPosition
    {
        public CellPosition(int row, int col)
        {
            Row = row;
            Col = col;
        }

        public int Row { get; set; }

        public int Col { get; set; }

        public override bool Equals(object obj) => obj is CellPosition && this == (CellPosition)obj;

        public override int GetHashCode() => unchecked(Row * 16411 + Col);

        public static bool operator ==(CellPosition a, CellPosition b) => a.Row == b.Row && a.Col == b.Col;

        public static bool operator !=(CellPosition a, CellPosition b) => !(a == b);
    }

    public class PartialGrid
    {
        internal int Rows, Columns;
        internal readonly List<Cell> Cells = new List<Cell>();
        internal readonly List<MergedRange> Merges = new List<MergedRange>();
    }

    internal class MergedRange
    {
        public int Row, Col, LastRow, LastCol;

        public MergedRange(int row, int col, int lastRow, int lastCol)
        {
            Row = row;
            Col = col;
            LastRow = lastRow;
            LastCol = lastCol;
        }

        public bool Intersects(int row, int col, int lastRow, int lastCol) =>
            Row <= lastRow && row <= LastRow && Col <= lastCol && col <= LastCol;
    }

    public class CellCollection
    {
        private readonly Worksheet sheet;

        internal CellCollection(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        public Cell this[int row, int col] => sheet.CreateAndGetCell(row, col);

        public Cell this[string address] => sheet.CreateAndGetCell(Worksheet.ParseAddress(address));
    }

    public class Cell
    {
        internal object RawData;
        internal string Formula; // in R1C1 form, so that a moved or copied formula reads the cells beside it
        internal object Value; // the formula's result, kept by Worksheet.Calculate
        private CellBody body;
        internal readonly Worksheet Sheet;
        internal NumberDataFormatter.NumberFormatArgs NumberFormat;

        internal Cell(Worksheet sheet, int row, int col)
        {
            Sheet = sheet;
            Row = row;
            Column = col;
        }

        public int Row { get; internal set; }

        public int Column { get; internal set; }

        public CellPosition Position => new CellPosition(Row, Column);

        public object Data
        {
            get { return Formula == null ? RawData : Sheet.Calculate(this); }
            set
            {
                RawData = value;
                Sheet.RaiseChanged();
            }
        }

        // Setting attaches the body to this cell; a replaced body's open drop-down is closed.
        public CellBody Body
        {
            get { return body; }
            set
            {
                if (body == value)
                {
                    return;
                }
                (body as DropdownCell)?.PullUp();
                body = value;
                if (value != null)
                {
                    value.Cell = this;
                }
                Sheet.RaiseChanged();
            }
        }

        // The text shown in the cell; numbers are right-aligned.
        internal string GetDisplayText(out bool isNumber)
        {
            object data = Data;
            TypeCode code = Convert.GetTypeCode(data);
            isNumber = code >= TypeCode.SByte && code <= TypeCode.Decimal;
            double number;
            if (NumberFormat != null && (isNumber || double.TryParse(data as string,
                NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out number)))
            {
                isNumber = true;
                string format = (NumberFormat.UseSeparator ? "N" : "F") + NumberFormat.DecimalPlaces;
                return Convert.ToDouble(data, CultureInfo.CurrentCulture).ToString(format, CultureInfo.CurrentCulture);
            }
            return Convert.ToString(data, CultureInfo.CurrentCulture);
        }
    }

    public class Worksheet
    {
        private class RowData
        {
            public int Height;
            public readonly Dictionary<int, Cell> Cells = new Dictionary<int, Cell>();
        }

        private const int DefaultColumnWidth = 70;
        private readonly List<RowData> rows = new List<RowData>();
        private readonly List<int> widths = new List<int>();
        private int defaultRowHeight = 20;
        private bool calculated;
        internal readonly List<MergedRange> Merges = new List<MergedRange>();

        internal Worksheet(int rowCount, int colCount)
        {
            Cells = new CellCollection(this);
            EnsureSize(rowCount, colCount);
        }

        internal event EventHandler Changed;

        public event EventHandler<CellMouseEventArgs> CellMouseDown;

        public event EventHandler<RangeEventArgs> SelectionRangeChanged;

        public CellCollection Cells { get; private set; }

        // Gets a cell's data (null where none); setting a CellBody sets the cell's Body instead of its Data.
        public object this[int row, int col]
        {
            get { return GetCell(row, col)?.Data; }
            set
            {
                if (value is CellBody)
                {
                    CreateAndGetCell(row, col).Body = (CellBody)value;
                }
                else
                {
                    CreateAndGetCell(row, col).Data = value;
                }
            }
        }

        public object this[string address]
        {
            get { return GetCell(ParseAddress(address).Row, ParseAddress(address).Col)?.Data; }
            set { this[ParseAddress(address).Row, ParseAddress(address).Col] = value; }
        }

        public int RowCount
        {
            get { return rows.Count; }
            set
            {
                value = Math.Max(0, value);
                if (value < rows.Count)
                {
                    DeleteRows(value, rows.Count - value);
                }
                else
                {
                    InsertRows(rows.Count, value - rows.Count);
                }
            }
        }

        public int ColumnCount
        {
            get { return widths.Count; }
            set
            {
                value = Math.Max(0, value);
                EnsureSize(0, value);
                if (value < widths.Count)
                {
                    widths.RemoveRange(value, widths.Count - value);
                    foreach (Cell cell in CellsIn(0, value, rows.Count - 1, int.MaxValue))
                    {
                        (cell.Body as DropdownCell)?.PullUp();
                        rows[cell.Row].Cells.Remove(cell.Column);
                    }
                    Merges.RemoveAll(m => m.Col >= value);
                    Merges.ForEach(m => m.LastCol = Math.Min(m.LastCol, value - 1));
                    RaiseChanged();
                }
            }
        }

        public Cell CreateAndGetCell(CellPosition pos) => CreateAndGetCell(pos.Row, pos.Col);

        internal Cell CreateAndGetCell(int row, int col)
        {
            EnsureSize(row + 1, col + 1);
            Cell cell;
            if (!rows[row].Cells.TryGetValue(col, out cell))
            {
                cell = new Cell(this, row, col);
                rows[row].Cells.Add(col, cell);
            }
            return cell;
        }

        internal Cell GetCell(int row, int col)
        {
            Cell cell = null;
            if (row >= 0 && row < rows.Count)
            {
                rows[row].Cells.TryGetValue(col, out cell);
            }
            return cell;
        }

        public int GetRowHeight(int row) => rows[row].Height;

        public void SetRowsHeight(int row, int count, int height)
        {
            EnsureSize(row + count, 0);
            for (int i = row; i < row + count; i++)
            {
                rows[i].Height = Math.Max(0, height);
            }
            RaiseChanged();
        }

        public void SetColumnsWidth(int col, int count, int width)
        {
            EnsureSize(0, col + count);
            for (int i = col; i < col + count; i++)
            {
                widths[i] = Math.Max(0, width);
            }
            RaiseChanged();
        }

        // Inserts empty rows before `row` (row == RowCount appends); later rows, cells and merges move down.
        public void InsertRows(int row, int count)
        {
            rows.InsertRange(row, Enumerable.Range(0, count).Select(i => new RowData { Height = defaultRowHeight }));
            Renumber(row + count);
            foreach (MergedRange m in Merges)
            {
                m.Row += m.Row >= row ? count : 0;
                m.LastRow += m.LastRow >= row ? count : 0;
            }
            RaiseChanged();
        }

        // Deletes rows; later rows, cells and merges move up.
        public void DeleteRows(int row, int count)
        {
            count = Math.Min(count, rows.Count - row);
            int last = row + count - 1;
            foreach (Cell cell in rows.GetRange(row, count).SelectMany(d => d.Cells.Values))
            {
                (cell.Body as DropdownCell)?.PullUp();
            }
            rows.RemoveRange(row, count);
            Renumber(row);
            foreach (MergedRange m in Merges)
            {
                m.Row = m.Row < row ? m.Row : m.Row > last ? m.Row - count : row;
                m.LastRow = m.LastRow < row ? m.LastRow : m.LastRow > last ? m.LastRow - count : row - 1;
            }
            Merges.RemoveAll(m => m.LastRow < m.Row || (m.LastRow == m.Row && m.LastCol == m.Col));
            RaiseChanged();
        }

        // Copies the block's cell data, number formats and the merged ranges lying inside it.
        public PartialGrid GetPartialGrid(string range)
        {
            int[] r = ParseRange(range);
            var grid = new PartialGrid { Rows = r[2] - r[0] + 1, Columns = r[3] - r[1] + 1 };
            foreach (Cell c in CellsIn(r[0], r[1], r[2], r[3]))
            {
                grid.Cells.Add(new Cell(null, c.Row - r[0], c.Column - r[1]) { RawData = c.RawData, Formula = c.Formula, NumberFormat = c.NumberFormat });
            }
            foreach (MergedRange m in Merges.Where(m => m.Row >= r[0] && m.Col >= r[1] && m.LastRow <= r[2] && m.LastCol <= r[3]))
            {
                grid.Merges.Add(new MergedRange(m.Row - r[0], m.Col - r[1], m.LastRow - r[0], m.LastCol - r[1]));
            }
            return grid;
        }

        // Replaces the cells and merges at the range's top-left with the copy (clipped to the range if it spans more than a cell).
        public void SetPartialGrid(string range, PartialGrid grid)
        {
            int[] r = ParseRange(range);
            int rowCount = grid.Rows, colCount = grid.Columns;
            if (r[2] > r[0] || r[3] > r[1])
            {
                rowCount = Math.Min(rowCount, r[2] - r[0] + 1);
                colCount = Math.Min(colCount, r[3] - r[1] + 1);
            }
            EnsureSize(r[0] + rowCount, r[1] + colCount);
            foreach (Cell c in CellsIn(r[0], r[1], r[0] + rowCount - 1, r[1] + colCount - 1))
            {
                c.RawData = null;
                c.Formula = null;
                c.NumberFormat = null;
            }
            foreach (Cell c in grid.Cells.Where(c => c.Row < rowCount && c.Column < colCount))
            {
                Cell cell = CreateAndGetCell(r[0] + c.Row, r[1] + c.Column);
                cell.RawData = c.RawData;
                cell.Formula = c.Formula;
                cell.NumberFormat = c.NumberFormat;
            }
            Merges.RemoveAll(m => m.Intersects(r[0], r[1], r[0] + rowCount - 1, r[1] + colCount - 1));
            foreach (MergedRange m in grid.Merges.Where(m => m.LastRow < rowCount && m.LastCol < colCount))
            {
                Merges.Add(new MergedRange(m.Row + r[0], m.Col + r[1], m.LastRow + r[0], m.LastCol + r[1]));
            }
            RaiseChanged();
        }

        private IEnumerable<Cell> CellsIn(int row, int col, int lastRow, int lastCol) =>
            rows.Skip(row).Take(lastRow - row + 1).SelectMany(d => d.Cells.Values).Where(c => c.Column >= col && c.Column <= lastCol).ToList();

        public void SetRangeDataFormat(string range, CellDataFormatFlag flag, NumberDataFormatter.NumberFormatArgs args)
        {
            int[] r = ParseRange(range);
            SetRangeDataFormat(r[0], r[1], r[2], r[3], flag, args);
        }

        // The four numbers are the first row, first column, last row and last column (zero-based).
        public void SetRangeDataFormat(int row, int col, int lastRow, int lastCol, CellDataFormatFlag flag,
            NumberDataFormatter.NumberFormatArgs args)
        {
            for (int i = row; i <= lastRow; i++)
            {
                for (int j = col; j <= lastCol; j++)
                {
                    CreateAndGetCell(i, j).NumberFormat = flag == CellDataFormatFlag.Number ? args : null;
                }
            }
            RaiseChanged();
        }

        internal MergedRange FindMerge(int row, int col) => Merges.FirstOrDefault(m => m.Intersects(row, col, row, col));

        // Pixel offsets of each row's top (column's left); the last entry is the total size.
        internal int[] RowTops() => Sums(rows.Select(d => d.Height).ToList());

        internal int[] ColumnLefts() => Sums(widths);

        private static int[] Sums(IList<int> sizes)
        {
            var sums = new int[sizes.Count + 1];
            for (int i = 0; i < sizes.Count; i++)
            {
                sums[i + 1] = sums[i] + sizes[i];
            }
            return sums;
        }

        internal void RaiseChanged()
        {
            calculated = false;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        // Computes every formula of the sheet with EPPlus, once after each change, and returns the cell's result.
        // Text that reads as a number counts as that number, and empty text as an empty cell.
        internal object Calculate(Cell cell)
        {
            if (!calculated)
            {
                using (var package = new ExcelPackage())
                {
                    ExcelWorksheet ws = package.Workbook.Worksheets.Add("calc");
                    List<Cell> cells = rows.SelectMany(d => d.Cells.Values).ToList();
                    foreach (Cell c in cells)
                    {
                        double number;
                        string text = c.RawData as string;
                        if (c.Formula != null)
                        {
                            ws.Cells[c.Row + 1, c.Column + 1].FormulaR1C1 = c.Formula;
                        }
                        else if (text != "")
                        {
                            ws.Cells[c.Row + 1, c.Column + 1].Value = double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out number) ? number : c.RawData;
                        }
                    }
                    ws.Calculate();
                    cells.Where(c => c.Formula != null).ToList().ForEach(c => c.Value = ws.Cells[c.Row + 1, c.Column + 1].Value);
                }
                calculated = true;
            }
            return cell.Value;
        }

        internal void RaiseMouseDown(CellMouseEventArgs e)
        {
            CellMouseDown?.Invoke(this, e);
            SelectionRangeChanged?.Invoke(this, new RangeEventArgs());
        }

        private void EnsureSize(int rowCount, int colCount)
        {
            while (rows.Count < rowCount)
            {
                rows.Add(new RowData { Height = defaultRowHeight });
            }
            while (widths.Count < colCount)
            {
                widths.Add(DefaultColumnWidth);
            }
        }

        private void Renumber(int from)
        {
            for (int i = from; i < rows.Count; i++)
            {
                foreach (Cell cell in rows[i].Cells.Values)
                {
                    cell.Row = i;
                }
            }
        }

        // Reads the first sheet of an xlsx file: values, formulas, row heights, column widths and merged ranges.
        internal static Worksheet LoadXlsx(string path)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("File not found: " + path, path);
            }
            using (var package = new ExcelPackage(new FileInfo(path)))
            {
                ExcelWorksheet ws = package.Workbook.Worksheets.First();
                ExcelAddressBase dim = ws.Dimension;
                var merges = ws.MergedCells.Where(a => a != null).Select(ParseRange).ToList();
                int rowCount = Math.Max(dim?.End.Row ?? 1, merges.Select(a => a[2] + 1).DefaultIfEmpty(1).Max());
                int colCount = Math.Max(dim?.End.Column ?? 1, merges.Select(a => a[3] + 1).DefaultIfEmpty(1).Max());
                var sheet = new Worksheet(0, 0) { defaultRowHeight = PointsToPixels(ws.DefaultRowHeight) };
                sheet.EnsureSize(rowCount, colCount);
                for (int i = 0; i < rowCount; i++)
                {
                    sheet.rows[i].Height = PointsToPixels(ws.Row(i + 1).Height);
                }
                for (int j = 0; j < colCount; j++)
                {
                    sheet.widths[j] = (int)(ws.Column(j + 1).Width * 7 + 0.5);
                }
                if (dim != null)
                {
                    foreach (ExcelRangeBase c in ws.Cells[dim.Address].Where(c => c.Value != null || c.Formula != ""))
                    {
                        Cell cell = sheet.CreateAndGetCell(c.Start.Row - 1, c.Start.Column - 1);
                        cell.RawData = c.Value;
                        cell.Formula = c.Formula != "" ? c.FormulaR1C1 : null;
                    }
                }
                sheet.Merges.AddRange(merges.Select(a => new MergedRange(a[0], a[1], a[2], a[3])));
                return sheet;
            }
        }

        private static int PointsToPixels(double points) => (int)Math.Round(points * 96 / 72);

        // "A27" -> row 26, column 0.
        internal static CellPosition ParseAddress(string address)
        {
            int[] r = ParseRange(address);
            return new CellPosition(r[0], r[1]);
        }

        // "A1:L41" -> first row, first column, last row, last column (zero-based); "A27" is a one-cell range.
        internal static int[] ParseRange(string range)
        {
            var a = new ExcelAddress(range);
            if (a.Start.Row < 1 || a.Start.Column < 1)
            {
                throw new ArgumentException("Bad cell range: " + range);
            }
            return new[] { a.Start.Row - 1, a.Start.Column - 1, a.End.Row - 1, a.End.Column - 1 };
        }
    }
}
