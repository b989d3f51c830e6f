// Stand-in for the host framework's data grid (Selneza.Asp.Windows.OneControls.FlexGrids.FlexGrid):
// a UserControl hosting a DataGridView that shows the rows of the bound DataTable with the captions
// of the positional column layout, keeps a check state per row, and raises the grid events the page
// handles (row/column moves, edits, code helps, saves through DBHandler, check clicks, painting).
// Row numbers include the one header row: grid row r is table row r - Rows.Fixed.
namespace Selneza.Asp.Windows.OneControls.FlexGrids
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using C1.Win.C1FlexGrid;
    using Selneza.Asp.Windows.OneControls.Context;
    using Selneza.Asp.Windows.OneControls.Drawing;
    using Selneza.Asp.Windows.OneControls.FlexGrids.DataMap;
    using Selneza.Asp.Windows.OneControls.FlexGrids.Events;
    using CODEHELP_DEF = Selneza.Asp.Windows.BpControls.CODEHELP_DEF;
    using CreateHelpFactory = Selneza.Asp.Windows.BpControls.CreateHelpFactory;
    using IHelpForm = Selneza.Asp.Windows.BpControls.IHelpForm;

    public class FlexGrid : UserControl, ISupportInitialize
    {
        private class RowInfo
        {
            internal CHECK_STATE State = CHECK_STATE.New;
            internal bool Adding;
            internal bool Added;
            internal readonly HashSet<string> Checks = new HashSet<string>();
        }

        /// <summary>DataGridView that hands Enter and F2 to the grid.</summary>
        private class GridView : DataGridView
        {
            internal FlexGrid Owner;

            protected override bool ProcessDialogKey(Keys keyData)
            {
                if (keyData == Keys.Enter)
                {
                    Owner.OnEnterKey();
                    return true;
                }
                if (keyData == Keys.F2)
                {
                    CancelEdit();
                    EndEdit();
                    Owner.UserHelp(Owner.Row, Owner.Cols[Owner.Col].Name);
                    return true;
                }
                return base.ProcessDialogKey(keyData);
            }
        }

        private readonly GridView _view;
        private readonly Label _footer;
        private readonly ContextMenuStrip _menu;
        private readonly Dictionary<DataRow, RowInfo> _info = new Dictionary<DataRow, RowInfo>();
        private readonly Dictionary<string, CodeHelpInfo> _codeHelps = new Dictionary<string, CodeHelpInfo>();
        private readonly Dictionary<string, List<KeyValuePair<string, string>>> _maps = new Dictionary<string, List<KeyValuePair<string, string>>>();
        private readonly List<FooterInfo> _footers = new List<FooterInfo>();
        private readonly HashSet<string> _headerChecks = new HashSet<string>();
        private DataTable _table = new DataTable();
        private string[] _captions = new string[0];
        private string[] _notNull = new string[0];
        private string[] _notModified = new string[0];
        private string[] _skip = new string[0];
        private string[] _pk = new string[0];
        private string[] _multiLanguage = new string[0];
        private string _autoMoveColumn = "";
        private bool _ended;
        private int _row = -1;
        private int _col = -1;
        private int _syncing;
        private int _suspend;
        private int _indexerWrite;

        internal readonly List<GridColumn> ColumnList = new List<GridColumn>();

        public FlexGrid()
        {
            Cols = new ColumnCollection(this);
            Rows = new RowCollection(this);
            CellNoteInfo = new CellNoteInfo();
            EnabledHeaderCheck = true;
            EnabledChangeCheckState = true;
            IsRaiseDBHandlerEvent = true;

            _view = new GridView();
            _view.Owner = this;
            _view.Dock = DockStyle.Fill;
            _view.VirtualMode = true;
            _view.AutoGenerateColumns = false;
            _view.AllowUserToAddRows = false;
            _view.AllowUserToDeleteRows = false;
            _view.AllowUserToResizeRows = false;
            _view.MultiSelect = false;
            _view.SelectionMode = DataGridViewSelectionMode.CellSelect;
            _view.EditMode = DataGridViewEditMode.EditOnKeystroke;
            _view.RowHeadersWidth = 24;
            _view.CellValueNeeded += View_CellValueNeeded;
            _view.CellValuePushed += View_CellValuePushed;
            _view.CellBeginEdit += View_CellBeginEdit;
            _view.CurrentCellChanged += View_CurrentCellChanged;
            _view.CellMouseClick += View_CellMouseClick;
            _view.CellMouseDoubleClick += View_CellMouseDoubleClick;
            _view.ColumnHeaderMouseClick += View_ColumnHeaderMouseClick;
            _view.CellPainting += View_CellPainting;
            _view.KeyDown += View_KeyDown;
            _view.DataError += (s, e) => { e.ThrowException = false; };
            _view.VisibleChanged += (s, e) => SyncCurrentCell();

            _menu = new ContextMenuStrip();
            _menu.Opening += Menu_Opening;
            _view.ContextMenuStrip = _menu;

            _footer = new Label();
            _footer.Dock = DockStyle.Bottom;
            _footer.Height = 20;
            _footer.TextAlign = ContentAlignment.MiddleLeft;
            _footer.Visible = false;

            Controls.Add(_view);
            Controls.Add(_footer);
            Bind(new DataTable());
        }

        #region Events

        public event EventHandler AddRow;
        public event RowColEventHandler StartEdit;
        public event RowColEventHandler AfterEdit;
        public event ValidateEditEventHandler ValidateEdit;
        public event RangeEventHandler BeforeRowChange;
        public event RangeEventHandler AfterRowChange;
        public event RangeEventHandler BeforeColChange;
        public event RangeEventHandler AfterColChange;
        public event CodeHelpEventHandler CodeHelp;
        public event FlexGridDBEventHandler DBHandler;
        public event NotNullEventHandler NotNullEvent;
        public event CellSkipEventHandler CellSkip;
        public event OwnerDrawCell2EventHandler OwnerDrawCell2;
        public event CellDoubleClickEventHandler CellDoubleClick;
        public event GridKeyDownEventHandler KeyEnter;
        public event CheckClickEventHandler CheckClick;
        public event GridContextEventHandler ContextMenuCustomAdd;
        public event CustomDropDownEventHandler CustomDropDown;

        #endregion

        #region Properties

        public ColumnCollection Cols { get; private set; }
        public RowCollection Rows { get; private set; }
        public CellNoteInfo CellNoteInfo { get; private set; }
        public string UniqueID { get; set; }
        public bool EnableShowScroll { get; set; }
        public bool EnabledHeaderCheck { get; set; }

        /// <summary>When true (default), writes mark a blank or saved row as changed (CHECKED).</summary>
        public bool EnabledChangeCheckState { get; set; }

        /// <summary>When true, RaiseDBHandler saves and leaving a changed row saves it; when false neither happens.</summary>
        public bool IsRaiseDBHandlerEvent { get; set; }

        /// <summary>Current grid row, or -1 when the grid has no data row.</summary>
        public int Row
        {
            get { return _row; }
        }

        public int Col
        {
            get { return _col; }
        }

        /// <summary>Index of the last data row (the number of data rows with one header row).</summary>
        public int RowCount
        {
            get { return Rows.Count - 1; }
        }

        public bool IsLastRow
        {
            get { return _row >= Rows.Fixed && _row == RowCount; }
        }

        public DataTable DataTable
        {
            get { return _table; }
        }

        public object DataSource
        {
            get { return _table; }
            set { SetDataSource(value as DataTable); }
        }

        /// <summary>The footer line (caption and sums) shown under the grid.</summary>
        public string FooterText
        {
            get { return _footer.Text; }
        }

        #endregion

        #region Cell values

        /// <summary>Value of a bound column (also columns the grid does not show); "" when empty or missing.</summary>
        public object this[int row, string col]
        {
            get
            {
                DataRow dr = GetDataRow(row);
                if (dr == null || col == null || !_table.Columns.Contains(col))
                {
                    return "";
                }
                object value = dr[col];
                return value == null || value == DBNull.Value ? "" : value;
            }
            set
            {
                DataRow dr = GetDataRow(row);
                if (dr == null || string.IsNullOrEmpty(col))
                {
                    return;
                }
                SetValue(dr, col, value);
            }
        }

        public object this[string col]
        {
            get { return this[_row, col]; }
            set { this[_row, col] = value; }
        }

        public object this[int row, int col]
        {
            get { return this[row, Cols[col].Name]; }
            set { this[row, Cols[col].Name] = value; }
        }

        public DataRow GetDataRow(int row)
        {
            int index = row - Rows.Fixed;
            if (index < 0 || index >= _table.Rows.Count)
            {
                return null;
            }
            DataRow dr = _table.Rows[index];
            return dr.RowState == DataRowState.Deleted || dr.RowState == DataRowState.Detached ? null : dr;
        }

        private void SetValue(DataRow dr, string col, object value)
        {
            if (!_table.Columns.Contains(col))
            {
                _suspend++;
                _table.Columns.Add(col, typeof(string));
                _suspend--;
            }
            DataColumn column = _table.Columns[col];
            object newValue = ToColumnValue(column, value);
            if (SameValue(dr[column], newValue))
            {
                return;
            }
            _indexerWrite++;
            try
            {
                dr[column] = newValue;
            }
            finally
            {
                _indexerWrite--;
            }
            if (EnabledChangeCheckState && _suspend == 0)
            {
                MarkChanged(dr);
            }
            RefreshCells();
        }

        private static object ToColumnValue(DataColumn column, object value)
        {
            Type type = column.DataType;
            if (value == null || value == DBNull.Value)
            {
                return type == typeof(string) ? (object)"" : DBNull.Value;
            }
            if (type == typeof(string))
            {
                return value.ToString();
            }
            if (type == typeof(object) || type.IsInstanceOfType(value))
            {
                return value;
            }
            string text = value as string;
            if (text != null)
            {
                if (text.Trim().Length == 0)
                {
                    return DBNull.Value;
                }
                if (type == typeof(decimal) || type == typeof(double) || type == typeof(float)
                    || type == typeof(int) || type == typeof(long) || type == typeof(short))
                {
                    decimal number = decimal.Parse(text, NumberStyles.Any, CultureInfo.CurrentCulture);
                    return Convert.ChangeType(number, type, CultureInfo.CurrentCulture);
                }
            }
            return Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
        }

        private static bool SameValue(object a, object b)
        {
            bool emptyA = a == null || a == DBNull.Value || (a is string && ((string)a).Length == 0);
            bool emptyB = b == null || b == DBNull.Value || (b is string && ((string)b).Length == 0);
            if (emptyA || emptyB)
            {
                return emptyA && emptyB;
            }
            return a.Equals(b);
        }

        /// <summary>Text shown in a cell: mapped text for a data-map column, formatted number otherwise.</summary>
        public string GetDisplayText(int row, string col)
        {
            object value = this[row, col];
            List<KeyValuePair<string, string>> map;
            if (_maps.TryGetValue(col, out map))
            {
                foreach (KeyValuePair<string, string> item in map)
                {
                    if (item.Key == value.ToString())
                    {
                        return item.Value;
                    }
                }
                return value.ToString();
            }
            GridColumn column = FindColumn(col);
            if (column != null && column.Format.Length > 0)
            {
                decimal number;
                if (value is decimal || value is double || value is int || value is long || value is float)
                {
                    return Convert.ToDecimal(value).ToString(column.Format, CultureInfo.CurrentCulture);
                }
                if (column.IsNumber && decimal.TryParse(value.ToString(), NumberStyles.Any, CultureInfo.CurrentCulture, out number))
                {
                    return number.ToString(column.Format, CultureInfo.CurrentCulture);
                }
            }
            return value.ToString();
        }

        #endregion

        #region Binding and rows

        /// <summary>Binds the table; when it has rows the first one becomes current (AfterRowChange).</summary>
        public void SetDataSource(DataTable table)
        {
            Bind(table ?? new DataTable());
            if (_row >= Rows.Fixed && AfterRowChange != null)
            {
                AfterRowChange(this, new RangeEventArgs(new CellRange(-1, _col), new CellRange(_row, _col)));
            }
        }

        /// <summary>Empties the data rows (the grid keeps an empty table with the same columns).</summary>
        public void ClearRow()
        {
            Bind(_table.Clone());
        }

        private void Bind(DataTable table)
        {
            _table.ColumnChanging -= Table_ColumnChanging;
            _table.RowChanged -= Table_RowChanged;
            _table.RowDeleted -= Table_RowChanged;
            _table = table;
            _table.ColumnChanging += Table_ColumnChanging;
            _table.RowChanged += Table_RowChanged;
            _table.RowDeleted += Table_RowChanged;
            _info.Clear();
            _headerChecks.Clear();
            _row = RowCount >= Rows.Fixed ? Rows.Fixed : -1;
            if (_col < Cols.Fixed || _col >= Cols.Count)
            {
                _col = FirstColumn();
            }
            SyncRows();
        }

        private void Table_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            // Writes made straight on a DataRow (not through the indexer) also count as changes,
            // except while a row is being added (between AddDataRow and AddFinished).
            if (_indexerWrite > 0 || _suspend > 0 || !EnabledChangeCheckState)
            {
                return;
            }
            RowInfo info;
            if (_info.TryGetValue(e.Row, out info) && info.Adding)
            {
                return;
            }
            if (e.Row.RowState != DataRowState.Detached && !SameValue(e.Row[e.Column], e.ProposedValue))
            {
                MarkChanged(e.Row);
            }
            RefreshCells();
        }

        private void Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Delete)
            {
                SyncRows();
            }
        }

        private RowInfo Info(DataRow dr)
        {
            RowInfo info;
            if (!_info.TryGetValue(dr, out info))
            {
                info = new RowInfo();
                _info[dr] = info;
            }
            return info;
        }

        private void MarkChanged(DataRow dr)
        {
            RowInfo info = Info(dr);
            if (info.State == CHECK_STATE.NONE || info.State == CHECK_STATE.New)
            {
                info.State = CHECK_STATE.CHECKED;
            }
        }

        /// <summary>Appends a row to the bound table, in state NONE; writes on the DataRow before AddFinished do not change its state.</summary>
        public DataRow AddDataRow()
        {
            if (_table.Columns.Count == 0)
            {
                foreach (GridColumn col in ColumnList)
                {
                    if (col.Name.Length > 0 && !_table.Columns.Contains(col.Name))
                    {
                        _table.Columns.Add(col.Name, typeof(string));
                    }
                }
            }
            DataRow dr = _table.NewRow();
            RowInfo info = Info(dr);
            info.State = CHECK_STATE.NONE;
            info.Adding = true;
            info.Added = true;
            _table.Rows.Add(dr);
            return dr;
        }

        /// <summary>Completes the add; with isFocus (or no current row) the current cell moves to the new last row.</summary>
        public void AddFinished(string focusColumn, bool isFocus)
        {
            foreach (RowInfo info in _info.Values)
            {
                info.Adding = false;
            }
            SyncRows();
            int col = Cols[string.IsNullOrEmpty(focusColumn) ? _autoMoveColumn : focusColumn].Index;
            if (col < Cols.Fixed)
            {
                col = FirstColumn();
            }
            if (isFocus || _row < Rows.Fixed)
            {
                MoveTo(RowCount, col);
            }
            if (isFocus)
            {
                Focus();
            }
        }

        public DataTable GetDataTable(CHECK_STATE state)
        {
            DataTable copy = _table.Clone();
            for (int r = Rows.Fixed; r <= RowCount; r++)
            {
                if (GetCheckState(r) == state)
                {
                    copy.ImportRow(GetDataRow(r));
                }
            }
            return copy;
        }

        public DataTable GetDataTable(DT_OUTPUT output)
        {
            return _table.Copy();
        }

        #endregion

        #region Check states and check boxes

        public CHECK_STATE GetCheckState()
        {
            return GetCheckState(_row);
        }

        public CHECK_STATE GetCheckState(int row)
        {
            DataRow dr = GetDataRow(row);
            return dr == null ? CHECK_STATE.NONE : Info(dr).State;
        }

        public void SetCheckState(CHECK_STATE state)
        {
            SetCheckState(_row, state);
        }

        public void SetCheckState(int row, CHECK_STATE state)
        {
            DataRow dr = GetDataRow(row);
            if (dr != null)
            {
                Info(dr).State = state;
                RefreshCells();
            }
        }

        public bool EqualCheckState(int row, CHECK_STATE state)
        {
            return GetCheckState(row) == state;
        }

        public bool GetCellCheck(int row, string col)
        {
            DataRow dr = GetDataRow(row);
            return dr != null && Info(dr).Checks.Contains(col);
        }

        /// <summary>The header ("select all") box of a check column.</summary>
        public bool GetCellCheck(string col)
        {
            return _headerChecks.Contains(col);
        }

        public void SetCellCheck(int row, string col, CheckEnum value)
        {
            DataRow dr = GetDataRow(row);
            if (dr == null)
            {
                return;
            }
            if (value == CheckEnum.Checked)
            {
                Info(dr).Checks.Add(col);
            }
            else
            {
                Info(dr).Checks.Remove(col);
            }
            RefreshCells();
        }

        public void SetCellCheck(int row, int col, CheckEnum value)
        {
            SetCellCheck(row, Cols[col].Name, value);
        }

        /// <summary>A copy of the rows whose box in column col is ticked, with every bound column.</summary>
        public DataTable GetCheckedRows(string col)
        {
            DataTable copy = _table.Clone();
            for (int r = Rows.Fixed; r <= RowCount; r++)
            {
                if (GetCellCheck(r, col))
                {
                    copy.ImportRow(GetDataRow(r));
                }
            }
            return copy;
        }

        #endregion

        #region Saving

        /// <summary>Raises DBHandler for a changed row, only while IsRaiseDBHandlerEvent is true.</summary>
        public bool RaiseDBHandler(int row)
        {
            return !IsRaiseDBHandlerEvent || SaveRow(row);
        }

        public bool RaiseDBHandler()
        {
            return RaiseDBHandler(_row);
        }

        /// <summary>
        /// Saves a changed row (CHECKED or Checking) through DBHandler: Insert when the row's key is
        /// empty, else Update. Unchanged rows and grids without a DBHandler need nothing. Returns false
        /// when a required value is missing or the handler reports failure.
        /// </summary>
        internal bool SaveRow(int row)
        {
            DataRow dr = GetDataRow(row);
            if (dr == null || DBHandler == null)
            {
                return true;
            }
            RowInfo info = Info(dr);
            if (info.State != CHECK_STATE.CHECKED && info.State != CHECK_STATE.Checking)
            {
                return true;
            }
            if (!CheckNotNull(row))
            {
                return false;
            }
            if (!RaiseDB(row, dr, IsNewRow(dr) ? DBAction.Insert : DBAction.Update))
            {
                return false;
            }
            info.State = CHECK_STATE.New;
            info.Added = false;
            RefreshCells();
            return true;
        }

        /// <summary>Removes a row; a saved row is first deleted through DBHandler (Delete).</summary>
        internal bool RemoveRow(int row)
        {
            DataRow dr = GetDataRow(row);
            if (dr == null)
            {
                return true;
            }
            if (DBHandler != null && GetCheckState(row) != CHECK_STATE.NONE && !IsNewRow(dr))
            {
                if (!RaiseDB(row, dr, DBAction.Delete))
                {
                    return false;
                }
            }
            if (dr.RowState != DataRowState.Detached)
            {
                _table.Rows.Remove(dr);
            }
            _info.Remove(dr);
            if (_row > RowCount)
            {
                _row = RowCount >= Rows.Fixed ? RowCount : -1;
            }
            SyncRows();
            return true;
        }

        private bool RaiseDB(int row, DataRow dr, DBAction action)
        {
            FlexGridDBEvents e = new FlexGridDBEvents(action, row, dr);
            _suspend++;
            try
            {
                DBHandler(this, e);
            }
            finally
            {
                _suspend--;
            }
            return e.Success;
        }

        /// <summary>A row not yet on the server: added here (AddDataRow) and not saved since, or its key (SetPKColumn) is empty or 0.</summary>
        private bool IsNewRow(DataRow dr)
        {
            if (Info(dr).Added || _pk.Length == 0)
            {
                return Info(dr).Added;
            }
            foreach (string col in _pk)
            {
                string value = this[Rows.Fixed + _table.Rows.IndexOf(dr), col].ToString().Trim();
                decimal number;
                if (value.Length == 0 || (decimal.TryParse(value, NumberStyles.Any, CultureInfo.CurrentCulture, out number) && number == 0))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Leaving a changed row: NotNullEvent for each empty required column, so handlers can fill defaults.</summary>
        private void RaiseNotNullEvents(int row)
        {
            CHECK_STATE state = GetCheckState(row);
            if (NotNullEvent == null || (state != CHECK_STATE.CHECKED && state != CHECK_STATE.Checking))
            {
                return;
            }
            foreach (string col in _notNull)
            {
                if (this[row, col].ToString().Length == 0)
                {
                    NotNullEvent(this, new NotNullEventArgs(row, col));
                }
            }
        }

        /// <summary>Required columns of a row: NotNullEvent for each empty one; unless skipped, a message and false.</summary>
        private bool CheckNotNull(int row)
        {
            foreach (string col in _notNull)
            {
                if (this[row, col].ToString().Length > 0)
                {
                    continue;
                }
                NotNullEventArgs e = new NotNullEventArgs(row, col);
                if (NotNullEvent != null)
                {
                    NotNullEvent(this, e);
                }
                if (!e.Skip)
                {
                    Selneza.Asp.Windows.Base.IGlobal.IMFrame.ShowMsg(string.Format("컬럼 [{0}]에 필수값을 입력해 주세요.", Cols[col].Caption));
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region Layout

        public void SetStart(int fixedRows, int fixedCols, int colCount, int headerRows, bool option)
        {
            foreach (GridColumn col in ColumnList)
            {
                col.Owner = null;
            }
            ColumnList.Clear();
            for (int i = 0; i < Math.Max(colCount, 1); i++)
            {
                ColumnList.Add(new GridColumn { Owner = this, Width = i == 0 ? 24 : 100 });
            }
            _captions = new string[0];
            _maps.Clear(); // data maps belong to the columns of a layout
            _ended = false;
        }

        /// <summary>Captions in order; caption k goes to the column styled at index k + 1.</summary>
        public void SetColHeadName(string[] names)
        {
            _captions = names ?? new string[0];
        }

        public void SetColStyleCheck(int index, string name)
        {
            GridColumn col = Style(index, name, 30, true);
            col.IsCheck = true;
            col.Align = TextAlignEnum.CenterCenter;
        }

        public void SetColStyle(int index, string name, int width)
        {
            Style(index, name, width, false);
        }

        public void SetColStyle(int index, string name, int width, bool editable)
        {
            Style(index, name, width, editable);
        }

        public void SetColStyle(int index, string name, int width, bool editable, int maxLength)
        {
            Style(index, name, width, editable).MaxLength = maxLength;
        }

        public void SetColStyle(int index, string name, int width, bool editable, TextAlignEnum align)
        {
            Style(index, name, width, editable).Align = align;
        }

        public void SetColStyle(int index, string name, int width, bool editable, TextLenType maxLength)
        {
            Style(index, name, width, editable).MaxLength = (int)maxLength;
        }

        public void SetColStyle(int index, string name, int width, bool editable, string format)
        {
            Style(index, name, width, editable).Format = format ?? "";
        }

        public void SetColStyle(int index, string name, int width, bool editable, string format, double lenSpec)
        {
            SetColStyle(index, name, width, editable, format, lenSpec, false, TextAlignEnum.RightCenter);
        }

        public void SetColStyle(int index, string name, int width, bool editable, string format, double lenSpec, bool option)
        {
            SetColStyle(index, name, width, editable, format, lenSpec, option, TextAlignEnum.RightCenter);
        }

        public void SetColStyle(int index, string name, int width, bool editable, string format, bool option, TextAlignEnum align)
        {
            GridColumn col = Style(index, name, width, editable);
            col.Format = format ?? "";
            col.Align = align;
        }

        public void SetColStyle(int index, string name, int width, bool editable, string format, int maxLength, bool option, TextAlignEnum align)
        {
            GridColumn col = Style(index, name, width, editable);
            col.Format = format ?? "";
            col.MaxLength = maxLength;
            col.Align = align;
        }

        public void SetColStyle(int index, string name, int width, bool editable, string format, double lenSpec, bool option, TextAlignEnum align)
        {
            GridColumn col = Style(index, name, width, editable);
            col.Format = format ?? "";
            col.IsNumber = true;
            col.Align = align;
        }

        public void SetColNumberCurrencyStyle(int index, string name, int width, bool editable, string format, double lenSpec)
        {
            SetColStyle(index, name, width, editable, format, lenSpec, false, TextAlignEnum.RightCenter);
        }

        public void SetColNumberCurrencyStyle(int index, string name, int width, bool editable, string format, double lenSpec, bool option)
        {
            SetColStyle(index, name, width, editable, format, lenSpec, option, TextAlignEnum.RightCenter);
        }

        private GridColumn Style(int index, string name, int width, bool editable)
        {
            while (ColumnList.Count <= index)
            {
                ColumnList.Add(new GridColumn { Owner = this });
            }
            GridColumn col = ColumnList[index];
            col.Name = name ?? "";
            col.Width = width;
            col.Editable = editable;
            col.Caption = index - 1 < _captions.Length && index >= 1 ? _captions[index - 1] : col.Name;
            return col;
        }

        public void SetEnd()
        {
            SetEnd(EndStyle.None);
        }

        public void SetEnd(EndStyle style)
        {
            // Positions SetColStyle never filled are dropped (index 0 is the fixed column).
            for (int i = ColumnList.Count - 1; i >= Cols.Fixed; i--)
            {
                if (ColumnList[i].Name.Length == 0)
                {
                    ColumnList[i].Owner = null;
                    ColumnList.RemoveAt(i);
                }
            }
            _ended = true;
            RebuildView();
        }

        public void SetAutoMoveColumn(string col)
        {
            _autoMoveColumn = col ?? "";
        }

        public void SetPKColumn(params string[] cols)
        {
            _pk = cols ?? new string[0];
        }

        /// <summary>Replaces the list of required columns.</summary>
        public void SetNotNullColumn(params string[] cols)
        {
            _notNull = cols ?? new string[0];
        }

        public string[] GetNotNullColumn()
        {
            return (string[])_notNull.Clone();
        }

        /// <summary>Replaces the list of read-only columns.</summary>
        public void SetNotModifiedColumn(params string[] cols)
        {
            _notModified = cols ?? new string[0];
            OnLayoutChanged();
        }

        public void SetSkipColumn(params string[] cols)
        {
            _skip = cols ?? new string[0];
        }

        public void SetMultiLanguage(params string[] cols)
        {
            _multiLanguage = cols ?? new string[0];
        }

        /// <summary>Attaches a lookup to a column: CodeHelp is raised when a value is typed there or F2 is pressed.</summary>
        public void SetCodeHelp(string col, string codeCol, string nameCol, CODEHELP_DEF help, string returnCol)
        {
            SetCodeHelp(col, codeCol, nameCol, help, new string[] { returnCol });
        }

        public void SetCodeHelp(string col, string codeCol, string nameCol, CODEHELP_DEF help, string[] returnCols)
        {
            _codeHelps[col] = new CodeHelpInfo { CodeColumn = codeCol, NameColumn = nameCol, Help = help };
        }

        /// <summary>Shows the text column of the table for the codes in the key column.</summary>
        public void SetDataMap(string col, DataTable table, string keyCol, string textCol)
        {
            List<KeyValuePair<string, string>> map = new List<KeyValuePair<string, string>>();
            if (table != null)
            {
                foreach (DataRow dr in table.Rows)
                {
                    map.Add(new KeyValuePair<string, string>(dr[keyCol].ToString(), dr[textCol].ToString()));
                }
            }
            _maps[col] = map;
            RefreshCells();
        }

        public void SetDataMap(string col, string[] keys, string[] texts)
        {
            List<KeyValuePair<string, string>> map = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < keys.Length && i < texts.Length; i++)
            {
                map.Add(new KeyValuePair<string, string>(keys[i], texts[i]));
            }
            _maps[col] = map;
            RefreshCells();
        }

        public void SetFooter(int row, int fromCol, int toCol, string col, MergeSort.CalcuEnums calc, HorizontalAlignment align)
        {
            SetFooter(row, col, calc, align);
        }

        public void SetFooter(int row, string col, MergeSort.CalcuEnums calc, HorizontalAlignment align)
        {
            FooterInfo footer = _footers.Find(f => f.Column == col);
            if (footer == null)
            {
                footer = new FooterInfo { Column = col };
                _footers.Add(footer);
            }
            footer.Calc = calc;
            UpdateFooter();
        }

        public void SetFooterValue(int row, string col, string text)
        {
            FooterInfo footer = _footers.Find(f => f.Column == col);
            if (footer == null)
            {
                footer = new FooterInfo { Column = col };
                _footers.Add(footer);
            }
            footer.Text = text;
            UpdateFooter();
        }

        internal GridColumn FindColumn(string name)
        {
            return name == null ? null : ColumnList.Find(c => c.Name == name && c.Name.Length > 0);
        }

        internal void OnColumnChanged(GridColumn col)
        {
            OnLayoutChanged();
        }

        internal void OnLayoutChanged()
        {
            if (_ended)
            {
                RebuildView();
            }
        }

        private bool IsEditable(GridColumn col)
        {
            return col.Editable && !col.IsCheck && Array.IndexOf(_notModified, col.Name) < 0;
        }

        private int FirstColumn()
        {
            for (int i = Cols.Fixed; i < ColumnList.Count; i++)
            {
                if (ColumnList[i].Visible && !ColumnList[i].IsCheck)
                {
                    return i;
                }
            }
            return ColumnList.Count > Cols.Fixed ? Cols.Fixed : -1;
        }

        #endregion

        #region Moving and editing

        public void Select(int row, int col)
        {
            MoveTo(row, col);
        }

        public void Select(int row, string col)
        {
            MoveTo(row, Cols[col].Index);
        }

        public void Select(int row, string col, bool isFocus)
        {
            MoveTo(row, Cols[col].Index);
            if (isFocus)
            {
                Focus();
            }
        }

        /// <summary>
        /// Moves the current cell. A row change raises BeforeRowChange (cancellable; Row is still the
        /// old row), saves the row being left when IsRaiseDBHandlerEvent is on, then AfterRowChange; a
        /// column change raises BeforeColChange and AfterColChange. False when the move was refused.
        /// </summary>
        internal bool MoveTo(int row, int col)
        {
            if (row < Rows.Fixed || row > RowCount)
            {
                return false;
            }
            if (col < Cols.Fixed || col >= Cols.Count)
            {
                col = _col >= Cols.Fixed && _col < Cols.Count ? _col : FirstColumn();
            }
            int oldRow = _row;
            if (row != _row)
            {
                RangeEventArgs e = new RangeEventArgs(new CellRange(_row, _col), new CellRange(row, col));
                if (_row >= Rows.Fixed && GetDataRow(_row) != null)
                {
                    RaiseNotNullEvents(_row);
                    if (BeforeRowChange != null)
                    {
                        BeforeRowChange(this, e);
                    }
                    if (e.Cancel)
                    {
                        SyncCurrentCell();
                        return false;
                    }
                    if (IsRaiseDBHandlerEvent && !SaveRow(_row))
                    {
                        SyncCurrentCell();
                        return false;
                    }
                }
                if (row > RowCount)
                {
                    return false;
                }
                _row = row;
                SyncCurrentCell();
                if (AfterRowChange != null)
                {
                    AfterRowChange(this, e);
                }
            }
            if (col != _col && _row == row)
            {
                RangeEventArgs e = new RangeEventArgs(new CellRange(oldRow, _col), new CellRange(row, col));
                if (BeforeColChange != null)
                {
                    BeforeColChange(this, e);
                }
                if (e.Cancel)
                {
                    SyncCurrentCell();
                    return false;
                }
                _col = col;
                SyncCurrentCell();
                if (AfterColChange != null)
                {
                    AfterColChange(this, e);
                }
            }
            return _row == row;
        }

        /// <summary>StartEdit for a cell; false for read-only columns or when a handler cancels.</summary>
        private bool BeginCellEdit(int row, int col)
        {
            GridColumn column = Cols[col];
            if (GetDataRow(row) == null || column.Index < 0 || !IsEditable(column))
            {
                return false;
            }
            RowColEventArgs e = new RowColEventArgs(row, col);
            if (StartEdit != null)
            {
                StartEdit(this, e);
            }
            if (e.Cancel)
            {
                return false;
            }
            if (_maps.ContainsKey(column.Name) && CustomDropDown != null)
            {
                CustomDropDownEventArgs dropDown = new CustomDropDownEventArgs(DropDownMode.showDropDownButton, row, column.Name);
                CustomDropDown(this, dropDown);
                if (dropDown.CustomDropDown.DefaultValue != null && this[row, column.Name].ToString().Length == 0)
                {
                    this[row, column.Name] = dropDown.CustomDropDown.DefaultValue;
                }
            }
            return true;
        }

        /// <summary>
        /// Commits a typed value: writes it to the table, raises CodeHelp (typed code) on a code-help
        /// column, then ValidateEdit and AfterEdit. A cancelled CodeHelp or ValidateEdit puts the
        /// previous value and state back.
        /// </summary>
        private void ApplyEdit(int row, int col, object value)
        {
            DataRow dr = GetDataRow(row);
            GridColumn column = Cols[col];
            if (dr == null || column.Index < 0)
            {
                return;
            }
            string name = column.Name;
            string text = value == null || value == DBNull.Value ? "" : value.ToString();
            List<KeyValuePair<string, string>> map;
            if (_maps.TryGetValue(name, out map))
            {
                foreach (KeyValuePair<string, string> item in map)
                {
                    if (item.Value == text)
                    {
                        text = item.Key;
                        break;
                    }
                }
            }
            if (!_table.Columns.Contains(name))
            {
                _table.Columns.Add(name, typeof(string));
            }
            object newValue;
            try
            {
                newValue = ToColumnValue(_table.Columns[name], text);
            }
            catch (FormatException)
            {
                RefreshCells();
                return;
            }
            object origin = dr[name];
            if (SameValue(origin, newValue))
            {
                return;
            }
            string originText = this[row, name].ToString();
            CHECK_STATE state = GetCheckState(row);
            SetValue(dr, name, newValue);

            CodeHelpInfo help;
            if (_codeHelps.TryGetValue(name, out help))
            {
                if (text.Length > 0)
                {
                    CodeHelpEventArgs e = new CodeHelpEventArgs(row, name, text, originText, CodeHelpEnum.CodeSearch, CreateHelpInstance(help.Help));
                    if (CodeHelp != null)
                    {
                        CodeHelp(this, e);
                    }
                    if (e.Cancel)
                    {
                        Restore(dr, name, origin, state);
                        return;
                    }
                }
                else
                {
                    this[row, help.CodeColumn] = "";
                    this[row, help.NameColumn] = "";
                }
            }

            ValidateEditEventArgs ve = new ValidateEditEventArgs(row, col);
            if (ValidateEdit != null)
            {
                ValidateEdit(this, ve);
            }
            if (ve.Cancel)
            {
                Restore(dr, name, origin, state);
                return;
            }
            if (AfterEdit != null)
            {
                AfterEdit(this, new RowColEventArgs(row, col));
            }
            RefreshCells();
        }

        private void Restore(DataRow dr, string name, object origin, CHECK_STATE state)
        {
            if (dr.RowState == DataRowState.Detached || dr.RowState == DataRowState.Deleted)
            {
                return;
            }
            _indexerWrite++;
            try
            {
                dr[name] = origin;
            }
            finally
            {
                _indexerWrite--;
            }
            Info(dr).State = state;
            RefreshCells();
        }

        private static IHelpForm CreateHelpInstance(CODEHELP_DEF help)
        {
            return CreateHelpFactory.CreateHelpInstance(help);
        }

        /// <summary>Toggles a check box: CheckClick first (cancellable), then the box flips.</summary>
        private void ToggleCheck(int row, string col)
        {
            if (GetDataRow(row) == null)
            {
                return;
            }
            bool value = !GetCellCheck(row, col);
            CheckClickEventArgs e = new CheckClickEventArgs(row, Cols[col].Index, value ? CheckEnum.Checked : CheckEnum.Unchecked);
            if (CheckClick != null)
            {
                CheckClick(this, e);
            }
            if (!e.Cancel)
            {
                SetCellCheck(row, col, value ? CheckEnum.Checked : CheckEnum.Unchecked);
            }
        }

        /// <summary>Header box of a check column: ticks or clears every row.</summary>
        private void ToggleHeaderCheck(string col)
        {
            if (!EnabledHeaderCheck)
            {
                return;
            }
            bool value = !_headerChecks.Contains(col);
            if (value)
            {
                _headerChecks.Add(col);
            }
            else
            {
                _headerChecks.Remove(col);
            }
            for (int r = Rows.Fixed; r <= RowCount; r++)
            {
                SetCellCheck(r, col, value ? CheckEnum.Checked : CheckEnum.Unchecked);
            }
        }

        /// <summary>Enter: KeyEnter, then the next column that is not skipped; past the last row, AddRow.</summary>
        private void OnEnterKey()
        {
            if (_view.IsCurrentCellInEditMode)
            {
                _view.EndEdit();
            }
            if (_row < Rows.Fixed)
            {
                RequestAddRow();
                return;
            }
            if (KeyEnter != null)
            {
                KeyEnter(this, new GridKeyDownEventArgs(_row, _col, Keys.Enter));
            }
            for (int c = _col + 1; c < Cols.Count; c++)
            {
                GridColumn column = ColumnList[c];
                if (!column.Visible || column.IsCheck)
                {
                    continue;
                }
                if (Array.IndexOf(_skip, column.Name) >= 0)
                {
                    if (CellSkip != null)
                    {
                        CellSkip(this, new CellSkipEventArgs(_row, c));
                    }
                    continue;
                }
                MoveTo(_row, c);
                return;
            }
            if (IsLastRow)
            {
                RequestAddRow();
            }
            else
            {
                MoveTo(_row + 1, FirstColumn());
            }
        }

        #endregion

        #region Acting as the user (tests and the frame)

        /// <summary>As the user: moves to the cell and types value into it (StartEdit, write, CodeHelp, ValidateEdit, AfterEdit).</summary>
        public void UserEdit(int row, string col, object value)
        {
            int c = Cols[col].Index;
            if (!MoveTo(row, c) || !BeginCellEdit(row, c))
            {
                return;
            }
            ApplyEdit(row, c, value);
        }

        /// <summary>As the user: clicks a cell (row and column change events).</summary>
        public void UserMoveTo(int row, string col)
        {
            MoveTo(row, Cols[col].Index);
        }

        /// <summary>As the user: presses the help key (F2) on a code-help cell.</summary>
        public void UserHelp(int row, string col)
        {
            int c = Cols[col].Index;
            CodeHelpInfo help;
            if (!_codeHelps.TryGetValue(col ?? "", out help) || !MoveTo(row, c) || !BeginCellEdit(row, c))
            {
                return;
            }
            string text = this[row, col].ToString();
            DataRow dr = GetDataRow(row);
            object origin = _table.Columns.Contains(col) ? dr[col] : DBNull.Value;
            CHECK_STATE state = GetCheckState(row);
            CodeHelpEventArgs e = new CodeHelpEventArgs(row, col, text, text, CodeHelpEnum.HelpKey, CreateHelpInstance(help.Help));
            if (CodeHelp != null)
            {
                CodeHelp(this, e);
            }
            if (e.Cancel && _table.Columns.Contains(col))
            {
                Restore(dr, col, origin, state);
                return;
            }
            RefreshCells();
        }

        /// <summary>As the user: double-clicks a cell (CellDoubleClick).</summary>
        public void UserDoubleClick(int row, string col)
        {
            if (CellDoubleClick != null)
            {
                CellDoubleClick(this, new CellDoubleClickEventArgs(row, Cols[col].Index, col));
            }
        }

        /// <summary>As the user: clicks the check box of a row (CheckClick, then the box flips).</summary>
        public void UserCheck(int row, string col)
        {
            ToggleCheck(row, col);
        }

        /// <summary>As the user: asks for a new line (Down on the last row); raises AddRow.</summary>
        public void RequestAddRow()
        {
            if (AddRow != null)
            {
                AddRow(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Drawing

        public void SetStyleColor(OwnerDrawCell2EventArgs e, UserStyle style)
        {
            if (style == UserStyle.BACK_GRAY4)
            {
                e.BackColor = Color.Gainsboro;
            }
            else if (style == UserStyle.ERROR)
            {
                e.BackColor = Color.MistyRose;
                e.ForeColor = Color.Red;
            }
        }

        #endregion

        #region ISupportInitialize

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        #endregion

        #region View

        private void RebuildView()
        {
            _syncing++;
            try
            {
                _view.Columns.Clear();
                for (int i = Cols.Fixed; i < ColumnList.Count; i++)
                {
                    GridColumn col = ColumnList[i];
                    DataGridViewColumn viewCol = col.IsCheck ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                    viewCol.Name = col.Name;
                    viewCol.HeaderText = col.Caption;
                    viewCol.Width = Math.Max(col.Width, 5);
                    viewCol.Visible = col.Visible;
                    viewCol.ReadOnly = !IsEditable(col);
                    viewCol.SortMode = DataGridViewColumnSortMode.NotSortable;
                    viewCol.DefaultCellStyle.Alignment = col.Align == TextAlignEnum.RightCenter ? DataGridViewContentAlignment.MiddleRight
                        : col.Align == TextAlignEnum.CenterCenter ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
                    if (col.MaxLength > 0 && viewCol is DataGridViewTextBoxColumn)
                    {
                        ((DataGridViewTextBoxColumn)viewCol).MaxInputLength = col.MaxLength;
                    }
                    _view.Columns.Add(viewCol);
                }
            }
            finally
            {
                _syncing--;
            }
            if (_col >= Cols.Count || (_col < Cols.Fixed && _row >= Rows.Fixed))
            {
                _col = FirstColumn();
            }
            SyncRows();
        }

        private void SyncRows()
        {
            if (_row > RowCount)
            {
                _row = RowCount >= Rows.Fixed ? RowCount : -1;
            }
            _syncing++;
            try
            {
                if (_view.Columns.Count > 0)
                {
                    _view.RowCount = _table.Rows.Count;
                }
            }
            finally
            {
                _syncing--;
            }
            SyncCurrentCell();
            UpdateFooter();
            _view.Invalidate();
        }

        private void SyncCurrentCell()
        {
            int r = _row - Rows.Fixed;
            int c = _col - Cols.Fixed;
            if (r < 0 || r >= _view.RowCount || c < 0 || c >= _view.Columns.Count || !_view.Columns[c].Visible)
            {
                return;
            }
            if (_view.CurrentCell != null && _view.CurrentCell.RowIndex == r && _view.CurrentCell.ColumnIndex == c)
            {
                return;
            }
            _syncing++;
            try
            {
                _view.CurrentCell = _view[c, r];
            }
            catch (InvalidOperationException)
            {
                // The view is busy (e.g. in the middle of its own cell change); it is synced again later.
            }
            finally
            {
                _syncing--;
            }
        }

        private void RefreshCells()
        {
            UpdateFooter();
            _view.Invalidate();
        }

        private void UpdateFooter()
        {
            if (_footer == null || _footers.Count == 0)
            {
                return;
            }
            List<string> parts = new List<string>();
            foreach (FooterInfo footer in _footers)
            {
                if (!string.IsNullOrEmpty(footer.Text))
                {
                    parts.Add(footer.Text);
                }
                if (footer.Calc == MergeSort.CalcuEnums.Sum)
                {
                    decimal sum = 0;
                    decimal number;
                    for (int r = Rows.Fixed; r <= RowCount; r++)
                    {
                        if (decimal.TryParse(this[r, footer.Column].ToString(), NumberStyles.Any, CultureInfo.CurrentCulture, out number))
                        {
                            sum += number;
                        }
                    }
                    GridColumn col = FindColumn(footer.Column);
                    string format = col != null && col.Format.Length > 0 ? col.Format : "#,##0.######";
                    parts.Add(string.Format("{0}: {1}", col != null ? col.Caption : footer.Column, sum.ToString(format, CultureInfo.CurrentCulture)));
                }
            }
            _footer.Text = string.Join("   ", parts.ToArray());
            _footer.Visible = true;
        }

        private void View_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            GridColumn col = Cols[e.ColumnIndex + Cols.Fixed];
            int row = e.RowIndex + Rows.Fixed;
            e.Value = col.IsCheck ? (object)GetCellCheck(row, col.Name) : GetDisplayText(row, col.Name);
        }

        private void View_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (_syncing > 0)
            {
                return;
            }
            int row = e.RowIndex + Rows.Fixed;
            int col = e.ColumnIndex + Cols.Fixed;
            if (!Cols[col].IsCheck)
            {
                ApplyEdit(row, col, e.Value);
            }
        }

        private void View_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (_syncing == 0 && !BeginCellEdit(e.RowIndex + Rows.Fixed, e.ColumnIndex + Cols.Fixed))
            {
                e.Cancel = true;
            }
        }

        private void View_CurrentCellChanged(object sender, EventArgs e)
        {
            if (_syncing > 0 || _view.CurrentCell == null)
            {
                return;
            }
            // The view has already moved; the grid's own move (with its events) runs right after,
            // and puts the view back when a handler refuses it.
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(delegate
                {
                    if (_view.CurrentCell == null)
                    {
                        return;
                    }
                    int row = _view.CurrentCell.RowIndex + Rows.Fixed;
                    int col = _view.CurrentCell.ColumnIndex + Cols.Fixed;
                    if ((row != _row || col != _col) && !MoveTo(row, col))
                    {
                        SyncCurrentCell();
                    }
                }));
            }
        }

        private void View_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.Button == MouseButtons.Left)
            {
                GridColumn col = Cols[e.ColumnIndex + Cols.Fixed];
                if (col.IsCheck)
                {
                    ToggleCheck(e.RowIndex + Rows.Fixed, col.Name);
                }
            }
        }

        private void View_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            GridColumn col = Cols[e.ColumnIndex + Cols.Fixed];
            if (col.IsCheck)
            {
                ToggleHeaderCheck(col.Name);
            }
        }

        private void View_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && CellDoubleClick != null)
            {
                int col = e.ColumnIndex + Cols.Fixed;
                CellDoubleClick(this, new CellDoubleClickEventArgs(e.RowIndex + Rows.Fixed, col, Cols[col].Name));
            }
        }

        private void View_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && (_row < Rows.Fixed || IsLastRow))
            {
                RequestAddRow();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                OnEnterKey();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.F2)
            {
                UserHelp(_row, Cols[_col].Name);
                e.Handled = true;
            }
        }

        private void View_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            int row = e.RowIndex + Rows.Fixed;
            int colIndex = e.ColumnIndex + Cols.Fixed;
            GridColumn col = Cols[colIndex];
            OwnerDrawCell2EventArgs args = new OwnerDrawCell2EventArgs(row, colIndex, col.IsCheck ? "" : GetDisplayText(row, col.Name), e);
            if (OwnerDrawCell2 != null)
            {
                OwnerDrawCell2(this, args);
            }
            if (args.Handled)
            {
                e.Handled = true;
                return;
            }
            if (!args.BackColor.IsEmpty)
            {
                e.CellStyle.BackColor = args.BackColor;
            }
            if (!args.ForeColor.IsEmpty)
            {
                e.CellStyle.ForeColor = args.ForeColor;
            }
            if (col.IsCheck)
            {
                return;
            }
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            using (SolidBrush brush = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
            {
                e.Graphics.FillRectangle(brush, e.CellBounds);
            }
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
            TextFormatFlags align = col.Align == TextAlignEnum.RightCenter ? TextFormatFlags.Right
                : col.Align == TextAlignEnum.CenterCenter ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
            Rectangle bounds = e.CellBounds;
            bounds.Inflate(-2, 0);
            TextRenderer.DrawText(e.Graphics, args.Text ?? "", e.CellStyle.Font, bounds,
                selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                align | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            e.Handled = true;
        }

        private void Menu_Opening(object sender, CancelEventArgs e)
        {
            _menu.Items.Clear();
            string name = Cols[_col].Name;
            ContextMode mode = _codeHelps.ContainsKey(name) ? ContextMode.Context_CODEHELPER : ContextMode.Context_DEFAULT;
            if (ContextMenuCustomAdd != null)
            {
                ContextMenuCustomAdd(this, new GridContextEventArgs(mode, _menu));
            }
            e.Cancel = _menu.Items.Count == 0;
        }

        #endregion
    }
}
