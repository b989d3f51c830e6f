// Stand-in for the host framework grid's supporting types (namespace
// Selneza.Asp.Windows.OneControls.FlexGrids and its .Events, .DataMap, .Context and .Drawing
// neighbours): row check states, code-help source, event argument types and delegates, layout enums,
// and the column/row collections behind FlexGrid.Cols and FlexGrid.Rows.
namespace Selneza.Asp.Windows.OneControls.FlexGrids
{
    using System;
    using CODEHELP_DEF = Selneza.Asp.Windows.BpControls.CODEHELP_DEF;
    using IHelpForm = Selneza.Asp.Windows.BpControls.IHelpForm;

    /// <summary>
    /// State of a grid row. The page spells each state several ways; aliases share one value.
    /// The mapping follows what the callers need:
    /// - NONE = None = UNCHECKED = Empty: the blank entry line added by AddDataRow, nothing written
    ///   into it yet. Skipped by required-value checks and saves, drawn blank, never saved.
    /// - New = True = ADDED: a row that agrees with the server: loaded by SetDataSource or just saved
    ///   through DBHandler. Details load for it; it is not saved again.
    /// - CHECKED = Checked = MODIFIED = Modified = CHECK_MODIFIED: a row with changes not yet saved
    ///   (typed, written by code, or marked by the page). Any write to a blank or saved row makes it
    ///   this. The save drivers write it (Insert when its key is empty, else Update) and make it New.
    /// - Checking = EDITCHECKED: a row the page pushes through the DB handler without asking
    ///   (buffered BOM rows). Pending like CHECKED; writes keep it Checking.
    /// </summary>
    public enum CHECK_STATE
    {
        NONE = 0,
        None = NONE,
        UNCHECKED = NONE,
        Empty = NONE,
        New = 1,
        True = New,
        ADDED = New,
        CHECKED = 2,
        Checked = CHECKED,
        MODIFIED = CHECKED,
        Modified = CHECKED,
        CHECK_MODIFIED = CHECKED,
        Checking = 3,
        EDITCHECKED = Checking
    }

    /// <summary>Where a lookup came from: a typed code (first group) or the help key (second).</summary>
    public enum CodeHelpEnum
    {
        CodeSearch = 0,
        Enter = CodeSearch,
        Code = CodeSearch,
        HelpKey = 1,
        F1 = HelpKey,
        HelpSearch = HelpKey,
        KeyF2 = HelpKey
    }

    public class CodeHelpEventArgs : EventArgs
    {
        public CodeHelpEventArgs(int row, string columnName, string editValue, object originValue, CodeHelpEnum source, IHelpForm form)
        {
            Row = row;
            ColumnName = columnName;
            EditValue = editValue;
            OriginValue = originValue;
            Source = source;
            IHelpForm = form;
        }

        public int Row { get; private set; }
        public string ColumnName { get; private set; }
        public string EditValue { get; private set; }
        public object OriginValue { get; private set; }
        public CodeHelpEnum Source { get; private set; }
        public IHelpForm IHelpForm { get; set; }
        public bool Cancel { get; set; }
    }

    public delegate void CodeHelpEventHandler(object sender, CodeHelpEventArgs e);

    public enum DBAction
    {
        Insert,
        Update,
        Delete
    }

    /// <summary>Save request for one row: Value is the DataRow; the handler sets Success false on failure.</summary>
    public class FlexGridDBEvents : EventArgs
    {
        public FlexGridDBEvents(DBAction action, int row, System.Data.DataRow value)
        {
            DBAction = action;
            Row = row;
            Value = value;
            Success = true;
        }

        public DBAction DBAction { get; private set; }
        public int Row { get; private set; }
        public object Value { get; private set; }
        public bool Success { get; set; }
    }

    public delegate void FlexGridDBEventHandler(object sender, FlexGridDBEvents e);

    public class NotNullEventArgs : EventArgs
    {
        public NotNullEventArgs(int row, string column)
        {
            Row = row;
            Column = column;
        }

        public int Row { get; private set; }
        public string Column { get; private set; }
        public bool Skip { get; set; }
    }

    public delegate void NotNullEventHandler(object sender, NotNullEventArgs e);

    public class CellSkipEventArgs : EventArgs
    {
        public CellSkipEventArgs(int row, int col)
        {
            Row = row;
            Col = col;
        }

        public int Row { get; private set; }
        public int Col { get; private set; }
    }

    public delegate void CellSkipEventHandler(object sender, CellSkipEventArgs e);

    public enum EndStyle
    {
        None,
        Selected,
        NextEmpty,
        SummaryRow,
        NormalStyle,
        HeaderStyle,
        Simple
    }

    public class MergeSort
    {
        public enum CalcuEnums
        {
            None,
            Sum
        }
    }

    /// <summary>Maximum text length of a column.</summary>
    public enum TextLenType
    {
        L20 = 20,
        L30 = 30,
        L40 = 40,
        L60 = 60
    }

    public enum DT_OUTPUT
    {
        All
    }

    public class CellNoteInfo
    {
        public bool EnabledCellNote { get; set; }
    }

    /// <summary>One grid column: Name is the DataTable column it shows.</summary>
    public class GridColumn
    {
        private string _caption = "";
        private bool _visible = true;

        internal FlexGrid Owner;
        internal int Width = 100;
        internal bool Editable;
        internal bool IsCheck;
        internal bool IsNumber;
        internal string Format = "";
        internal int MaxLength;
        internal C1.Win.C1FlexGrid.TextAlignEnum Align = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;

        public string Name { get; internal set; } = "";

        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value ?? "";
                if (Owner != null)
                {
                    Owner.OnColumnChanged(this);
                }
            }
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (Owner != null)
                {
                    Owner.OnColumnChanged(this);
                }
            }
        }

        /// <summary>Position in the layout (0 is the fixed column); -1 when the grid has no such column.</summary>
        public int Index
        {
            get { return Owner == null ? -1 : Owner.ColumnList.IndexOf(this); }
        }
    }

    public class ColumnCollection
    {
        private readonly FlexGrid _owner;

        internal ColumnCollection(FlexGrid owner)
        {
            _owner = owner;
        }

        public int Fixed
        {
            get { return 1; }
        }

        public int Count
        {
            get { return _owner.ColumnList.Count; }
        }

        /// <summary>Out of range gives a detached column (Index -1, empty Name).</summary>
        public GridColumn this[int index]
        {
            get
            {
                if (index >= 0 && index < _owner.ColumnList.Count)
                {
                    return _owner.ColumnList[index];
                }
                return new GridColumn();
            }
        }

        /// <summary>An unknown name gives a detached column (Index -1) carrying that name.</summary>
        public GridColumn this[string name]
        {
            get
            {
                GridColumn col = _owner.FindColumn(name);
                return col ?? new GridColumn { Name = name, Caption = name };
            }
        }

        public bool Contains(string name)
        {
            return _owner.FindColumn(name) != null;
        }

        public void Remove(string name)
        {
            GridColumn col = _owner.FindColumn(name);
            if (col != null)
            {
                _owner.ColumnList.Remove(col);
                col.Owner = null;
                _owner.OnLayoutChanged();
            }
        }
    }

    public class GridRow
    {
        private readonly FlexGrid _owner;
        private readonly int _row;

        internal GridRow(FlexGrid owner, int row)
        {
            _owner = owner;
            _row = row;
        }

        public object this[string col]
        {
            get { return _owner[_row, col]; }
            set { _owner[_row, col] = value; }
        }
    }

    public class RowCollection
    {
        private readonly FlexGrid _owner;

        internal RowCollection(FlexGrid owner)
        {
            _owner = owner;
        }

        /// <summary>Header rows; data rows run from Fixed to Count - 1.</summary>
        public int Fixed
        {
            get { return 1; }
        }

        public int Count
        {
            get { return Fixed + _owner.DataTable.Rows.Count; }
        }

        public GridRow this[int row]
        {
            get { return new GridRow(_owner, row); }
        }
    }

    internal class CodeHelpInfo
    {
        internal string CodeColumn;
        internal string NameColumn;
        internal CODEHELP_DEF Help;
    }

    internal class FooterInfo
    {
        internal string Column;
        internal MergeSort.CalcuEnums Calc;
        internal string Text;
    }
}

namespace Selneza.Asp.Windows.OneControls.FlexGrids.Events
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using C1.Win.C1FlexGrid;

    /// <summary>Painting one cell: Text may be changed; set Handled after drawing the cell yourself.</summary>
    public class OwnerDrawCell2EventArgs : EventArgs
    {
        private readonly DataGridViewCellPaintingEventArgs _paint;

        public OwnerDrawCell2EventArgs(int row, int col, string text, DataGridViewCellPaintingEventArgs paint)
        {
            Row = row;
            Col = col;
            Text = text;
            _paint = paint;
        }

        public int Row { get; private set; }
        public int Col { get; private set; }
        public string Text { get; set; }
        public bool Handled { get; set; }

        public Graphics Graphics
        {
            get { return _paint == null ? null : _paint.Graphics; }
        }

        public Rectangle Bounds
        {
            get { return _paint == null ? Rectangle.Empty : _paint.CellBounds; }
        }

        /// <summary>Colours set through FlexGrid.SetStyleColor.</summary>
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }

        public void DrawCell(DrawCellFlags flags)
        {
            if (_paint == null)
            {
                return;
            }
            if ((flags & DrawCellFlags.Background) != 0)
            {
                if (!BackColor.IsEmpty)
                {
                    _paint.CellStyle.BackColor = BackColor;
                }
                bool selected = (_paint.State & DataGridViewElementStates.Selected) != 0;
                using (SolidBrush brush = new SolidBrush(selected ? _paint.CellStyle.SelectionBackColor : _paint.CellStyle.BackColor))
                {
                    _paint.Graphics.FillRectangle(brush, _paint.CellBounds);
                }
            }
            if ((flags & DrawCellFlags.Border) != 0)
            {
                _paint.Paint(_paint.ClipBounds, DataGridViewPaintParts.Border);
            }
            if ((flags & DrawCellFlags.Content) != 0)
            {
                Color fore = ForeColor.IsEmpty ? _paint.CellStyle.ForeColor : ForeColor;
                TextRenderer.DrawText(_paint.Graphics, Text ?? "", _paint.CellStyle.Font, _paint.CellBounds, fore,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
        }
    }

    public delegate void OwnerDrawCell2EventHandler(object sender, OwnerDrawCell2EventArgs e);

    public class CellDoubleClickEventArgs : EventArgs
    {
        public CellDoubleClickEventArgs(int row, int col, string colName)
        {
            Row = row;
            Col = col;
            ColName = colName;
        }

        public int Row { get; private set; }
        public int Col { get; private set; }
        public string ColName { get; private set; }
    }

    public delegate void CellDoubleClickEventHandler(object sender, CellDoubleClickEventArgs e);

    public class GridKeyDownEventArgs : EventArgs
    {
        public GridKeyDownEventArgs(int row, int col, Keys keyCode)
        {
            Row = row;
            Col = col;
            KeyCode = keyCode;
        }

        public int Row { get; private set; }
        public int Col { get; private set; }
        public Keys KeyCode { get; private set; }
    }

    public delegate void GridKeyDownEventHandler(object sender, GridKeyDownEventArgs e);

    /// <summary>Raised before a check box toggles; Checked is the value it is about to take.</summary>
    public class CheckClickEventArgs : EventArgs
    {
        public CheckClickEventArgs(int row, int col, CheckEnum value)
        {
            Row = row;
            Col = col;
            Checked = value;
        }

        public int Row { get; private set; }
        public int Col { get; private set; }
        public CheckEnum Checked { get; private set; }
        public bool Cancel { get; set; }
    }

    public delegate void CheckClickEventHandler(object sender, CheckClickEventArgs e);
}

namespace Selneza.Asp.Windows.OneControls.FlexGrids.DataMap
{
    using System;

    public enum DropDownMode
    {
        showDropDownButton
    }

    /// <summary>The drop-down of a mapped column; a default value fills an empty cell when editing starts.</summary>
    public class CustomDropDown
    {
        public string DefaultValue { get; private set; }

        public void SetDefaultValue(string value)
        {
            DefaultValue = value;
        }
    }

    public class CustomDropDownEventArgs : EventArgs
    {
        public CustomDropDownEventArgs(DropDownMode mode, int row, string columnName)
        {
            Mode = mode;
            Row = row;
            ColumnName = columnName;
            CustomDropDown = new CustomDropDown();
        }

        public DropDownMode Mode { get; private set; }
        public int Row { get; private set; }
        public string ColumnName { get; private set; }
        public CustomDropDown CustomDropDown { get; private set; }
    }

    public delegate void CustomDropDownEventHandler(object sender, CustomDropDownEventArgs e);
}

namespace Selneza.Asp.Windows.OneControls.Context
{
    using System;
    using System.Windows.Forms;

    public enum ContextMode
    {
        Context_DEFAULT,
        Context_CODEHELPER
    }

    /// <summary>Opening the grid's context menu; handlers add items to GridContext.Items.</summary>
    public class GridContextEventArgs : EventArgs
    {
        public GridContextEventArgs(ContextMode mode, ContextMenuStrip menu)
        {
            ContextMode = mode;
            GridContext = menu;
        }

        public ContextMode ContextMode { get; private set; }
        public ContextMenuStrip GridContext { get; private set; }
    }

    public delegate void GridContextEventHandler(object sender, GridContextEventArgs e);
}

namespace Selneza.Asp.Windows.OneControls.Drawing
{
    public enum UserStyle
    {
        BACK_GRAY4,
        ERROR
    }
}
