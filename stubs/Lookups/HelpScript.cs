// Stand-in for the host framework's lookup dialog (the list a code help, item help or lot help
// opens): a modal Form with the candidate rows, a filter box and OK/Cancel, plus the scripting hook
// tests use instead of the modal dialog, and the small helpers the lookups share.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace StandIn.Lookups
{
    /// <summary>
    /// Scripting hook for every lookup dialog (code helps, item helps, the lot allocation help).
    /// When Pick is set, a dialog calls it with the candidate rows instead of showing itself and
    /// takes the returned rows; null or empty means Cancel.
    /// </summary>
    public static class HelpScript
    {
        public static Func<DataTable, DataRow[]> Pick;

        /// <summary>
        /// Lets the user (or Pick) choose among the rows. filter prefills the filter box; keyColumns
        /// are the columns the filter matches ("starts with", ignoring case).
        /// </summary>
        internal static DataRow[] Choose(DataTable rows, string caption, bool multiSelect, string filter,
            string[] keyColumns, HelpDlgInfo info)
        {
            DataRow[] picked;
            if (Pick != null)
            {
                picked = Pick(RowMatch.Filter(rows, keyColumns, filter));
            }
            else
            {
                using (HelpDialog dialog = new HelpDialog(rows, caption, multiSelect, filter, keyColumns, info))
                {
                    picked = dialog.ShowDialog() == DialogResult.OK ? dialog.Picked : null;
                }
            }

            if (picked == null || picked.Length == 0)
            {
                return null;
            }
            if (!multiSelect && picked.Length > 1)
            {
                picked = new DataRow[] { picked[0] };
            }
            return picked;
        }
    }

    /// <summary>
    /// The filter rule shared by the code searches and the dialogs.
    /// </summary>
    internal static class RowMatch
    {
        public static string Text(DataRow row, string column)
        {
            if (!row.Table.Columns.Contains(column) || row[column] == DBNull.Value)
            {
                return string.Empty;
            }
            return Convert.ToString(row[column]);
        }

        public static bool StartsWith(DataRow row, string[] keyColumns, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return true;
            }
            foreach (string column in keyColumns)
            {
                if (Text(row, column).StartsWith(text, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>A copy of the rows that match text.</summary>
        public static DataTable Filter(DataTable rows, string[] keyColumns, string text)
        {
            DataTable result = rows.Clone();
            foreach (DataRow row in rows.Rows)
            {
                if (StartsWith(row, keyColumns, text))
                {
                    result.ImportRow(row);
                }
            }
            return result;
        }

        /// <summary>
        /// The code-search rule: rows whose first key column equals code exactly; if there are none,
        /// rows whose key columns start with code.
        /// </summary>
        public static DataRow[] Search(DataTable rows, string[] keyColumns, string code)
        {
            List<DataRow> exact = new List<DataRow>();
            List<DataRow> prefix = new List<DataRow>();
            foreach (DataRow row in rows.Rows)
            {
                if (!string.IsNullOrEmpty(code) && Text(row, keyColumns[0]) == code)
                {
                    exact.Add(row);
                }
                else if (StartsWith(row, keyColumns, code))
                {
                    prefix.Add(row);
                }
            }
            return exact.Count > 0 ? exact.ToArray() : prefix.ToArray();
        }

        /// <summary>The name column of a master row whose key columns equal the values, or "".</summary>
        public static string MasterName(string table, string nameColumn, params string[] keyAndValues)
        {
            DataTable master = StandIn.Server.DataServer.Current.Data.Tables[table];
            if (master == null)
            {
                return string.Empty;
            }
            foreach (DataRow row in master.Rows)
            {
                bool same = true;
                for (int i = 0; i + 1 < keyAndValues.Length; i += 2)
                {
                    if (Text(row, keyAndValues[i]) != (keyAndValues[i + 1] ?? string.Empty))
                    {
                        same = false;
                        break;
                    }
                }
                if (same)
                {
                    return Text(row, nameColumn);
                }
            }
            return string.Empty;
        }
    }

    /// <summary>Display settings of a lookup dialog (HelpDlgInfo.Columns["INV_QT"].FormatString).</summary>
    public class HelpDlgInfo
    {
        private readonly HelpColumnCollection columns = new HelpColumnCollection();

        public HelpColumnCollection Columns
        {
            get { return columns; }
        }
    }

    public class HelpColumnCollection
    {
        private readonly Dictionary<string, HelpColumn> items = new Dictionary<string, HelpColumn>();

        public HelpColumn this[string name]
        {
            get
            {
                HelpColumn column;
                if (!items.TryGetValue(name, out column))
                {
                    column = new HelpColumn(name);
                    items.Add(name, column);
                }
                return column;
            }
        }

        internal bool TryGet(string name, out HelpColumn column)
        {
            return items.TryGetValue(name, out column);
        }
    }

    public class HelpColumn
    {
        public HelpColumn(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public string FormatString { get; set; }
    }

    /// <summary>The modal lookup list.</summary>
    internal sealed class HelpDialog : Form
    {
        private readonly DataTable source;
        private readonly string[] keyColumns;
        private readonly HelpDlgInfo info;
        private readonly TextBox filterBox = new TextBox();
        private readonly DataGridView grid = new DataGridView();

        public HelpDialog(DataTable rows, string caption, bool multiSelect, string filter, string[] keyColumns,
            HelpDlgInfo info)
        {
            this.source = rows;
            this.keyColumns = keyColumns;
            this.info = info;

            Text = caption;
            Size = new Size(720, 480);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;

            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = multiSelect;
            grid.AutoGenerateColumns = true;
            grid.DataBindingComplete += OnDataBindingComplete;
            grid.CellDoubleClick += delegate(object sender, DataGridViewCellEventArgs e)
            {
                if (e.RowIndex >= 0)
                {
                    DialogResult = DialogResult.OK;
                }
            };

            filterBox.Dock = DockStyle.Top;
            filterBox.Text = filter ?? string.Empty;
            filterBox.TextChanged += delegate { Rebind(); };

            Button ok = new Button();
            ok.Text = "확인";
            ok.DialogResult = DialogResult.OK;
            Button cancel = new Button();
            cancel.Text = "취소";
            cancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 34;
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);

            Controls.Add(grid);
            Controls.Add(filterBox);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            Rebind();
        }

        public DataRow[] Picked { get; private set; }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                List<DataRow> rows = new List<DataRow>();
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    if (grid.Rows[i].Selected)
                    {
                        rows.Add(((DataRowView)grid.Rows[i].DataBoundItem).Row);
                    }
                }
                if (rows.Count == 0 && grid.CurrentRow != null)
                {
                    rows.Add(((DataRowView)grid.CurrentRow.DataBoundItem).Row);
                }
                Picked = rows.ToArray();
            }
            base.OnFormClosing(e);
        }

        private void Rebind()
        {
            grid.DataSource = RowMatch.Filter(source, keyColumns, filterBox.Text);
        }

        private void OnDataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn column in grid.Columns)
            {
                column.HeaderText = column.DataPropertyName;
                HelpColumn setting;
                if (info != null && info.Columns.TryGet(column.DataPropertyName, out setting)
                    && !string.IsNullOrEmpty(setting.FormatString))
                {
                    column.DefaultCellStyle.Format = setting.FormatString;
                }
            }
        }
    }
}
