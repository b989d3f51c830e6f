// Stand-in for the grid control library's public types that the page names (C1.Win.C1FlexGrid):
// the event argument types the framework grid raises (RangeEventArgs, RowColEventArgs,
// ValidateEditEventArgs) with their delegates, the CellRange struct and the small enums passed to
// the framework grid. Also placeholders for namespaces the page only imports.
using System;

namespace C1.Win.C1FlexGrid
{
    /// <summary>A block of cells; the page reads r1 (row) and c1 (column).</summary>
    public struct CellRange
    {
        public int r1;
        public int c1;
        public int r2;
        public int c2;

        public CellRange(int row, int col)
        {
            r1 = r2 = row;
            c1 = c2 = col;
        }
    }

    public enum CheckEnum
    {
        None,
        Checked,
        Unchecked
    }

    public enum TextAlignEnum
    {
        LeftCenter,
        CenterCenter,
        RightCenter
    }

    [Flags]
    public enum DrawCellFlags
    {
        Background = 1,
        Border = 2,
        Content = 4,
        All = Background | Border | Content
    }

    /// <summary>Row or column move: OldRange is the cell being left, NewRange the destination.</summary>
    public class RangeEventArgs : EventArgs
    {
        public RangeEventArgs(CellRange oldRange, CellRange newRange)
        {
            OldRange = oldRange;
            NewRange = newRange;
        }

        public CellRange OldRange { get; private set; }
        public CellRange NewRange { get; private set; }
        public bool Cancel { get; set; }
    }

    public delegate void RangeEventHandler(object sender, RangeEventArgs e);

    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col)
        {
            Row = row;
            Col = col;
        }

        public int Row { get; private set; }
        public int Col { get; private set; }
        public bool Cancel { get; set; }
    }

    public delegate void RowColEventHandler(object sender, RowColEventArgs e);

    public class ValidateEditEventArgs : RowColEventArgs
    {
        public ValidateEditEventArgs(int row, int col)
            : base(row, col)
        {
        }
    }

    public delegate void ValidateEditEventHandler(object sender, ValidateEditEventArgs e);
}

namespace C1.Win.C1FlexGrid.Util
{
    internal static class NamespacePlaceholder { }
}

namespace C1.Win.C1Command
{
    internal static class NamespacePlaceholder { }
}

namespace C1.Win.C1TrueDBGrid
{
    internal static class NamespacePlaceholder { }
}
