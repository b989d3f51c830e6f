// Stand-in for the host framework's shared page helpers of the BPM library: BPM_Functions (customer
// code, default location, transactions, authority on the division/department/employee conditions,
// F2 grid move), BPM_Empty, the employee-controlled warehouse filter (PageControledByEmpCodeHelper),
// the apply-grid wrapper (BPM_ApplyGrid(s)), the grid registrations BPM_FunAndValue and
// BPM_NumberDuplicateCheck, and the item context menu (BPM_ContextMenu). Data comes from the
// in-process data server's master tables (EMP, EMP_WH, BASELOC, LOC, DIV, DEPT, ITEM).
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using StandIn.Lookups;

namespace Selneza.Asp.Pages.Common.BPM
{
    public class BPM_Functions
    {
        /// <summary>The installation's customer code, which selects the screen's customization.</summary>
        public static string GetCustCodekNumber()
        {
            return Selneza.Asp.Windows.Base.IGlobal.InfoCompany.CustCode ?? string.Empty;
        }

        /// <summary>The warehouse's default location: INLOC_CD and INLOC_NM(K); no row when it has none.</summary>
        public static DataTable Get_COMMON_BPM_GET_DEFAULT_LOCATION(string companyCode, string warehouseCode)
        {
            DataTable result = new DataTable("DEFAULT_LOCATION");
            result.Columns.Add("INLOC_CD", typeof(string));
            result.Columns.Add("INLOC_NM", typeof(string));
            result.Columns.Add("INLOC_NMK", typeof(string));

            string location = RowMatch.MasterName("BASELOC", "INLOC_CD", "CO_CD", companyCode, "BASELOC_CD", warehouseCode);
            if (location.Length > 0)
            {
                string name = RowMatch.MasterName("LOC", "LOC_NM", "BASELOC_CD", warehouseCode, "LOC_CD", location);
                result.Rows.Add(location, name, name);
            }
            return result;
        }

        public static string[] InvokeTransaction(string procedure, object[] args)
        {
            return StandIn.Server.DataServer.Current.InvokeTransaction(procedure, args);
        }

        public static void RemoveMeFromParent(System.Windows.Forms.Control control)
        {
            if (control != null && control.Parent != null)
            {
                control.Parent.Controls.Remove(control);
            }
        }

        /// <summary>F2 moves focus from the first grid to the second and back (into the first from elsewhere).</summary>
        public static void TabMoveGridMove(Selneza.Asp.Windows.Base.Events.UIKeyEventArgs key, object focusedGrid,
            FlexGrid first, FlexGrid second)
        {
            if (key.Key != Keys.F2)
            {
                return;
            }
            FlexGrid target = ReferenceEquals(focusedGrid, first) ? second : first;
            if (target != null)
            {
                target.Focus();
            }
        }

        /// <summary>
        /// Fills the login user's division, department and employee (the controls in that order)
        /// and locks them by the page grant. The grant narrows the search as it rises (the page
        /// sends the department from 3 and the employee at 4; an empty grant is 4): grant 2 locks
        /// the division, 3 also the department, 4 all three; below 2 all stay editable.
        /// </summary>
        public void SetAuthorize(params System.Windows.Forms.Control[] controls)
        {
            string employee = Selneza.Asp.Windows.Base.IGlobal.InfoUser.UserCode ?? string.Empty;
            string division = RowMatch.MasterName("EMP", "DIV_CD", "EMP_CD", employee);
            string department = RowMatch.MasterName("EMP", "DEPT_CD", "EMP_CD", employee);
            string[] codes = new string[] { division, department, employee };
            string[] names = new string[]
            {
                RowMatch.MasterName("DIV", "DIV_NM", "DIV_CD", division),
                RowMatch.MasterName("DEPT", "DEPT_NM", "DEPT_CD", department),
                RowMatch.MasterName("EMP", "EMP_NM", "EMP_CD", employee)
            };

            string grantText = Selneza.Asp.Windows.Base.IGlobal.CurrentPage.Grant;
            int grant;
            if (string.IsNullOrEmpty(grantText))
            {
                grant = 4;
            }
            else
            {
                int.TryParse(grantText, out grant);
            }

            for (int i = 0; i < controls.Length && i < codes.Length; i++)
            {
                L_Text_Button_Text control = controls[i] as L_Text_Button_Text;
                if (control == null)
                {
                    continue;
                }
                control.AControlText = codes[i];
                control.CControlText = names[i];
                control.Enabled = grant < i + 2;
            }
        }
    }

    public static class BPM_Empty
    {
        /// <summary>Null, DBNull or blank text gives null; anything else is returned as it is.</summary>
        public static object EmptyToNull(object value)
        {
            if (value == null || value == DBNull.Value || value.ToString().Trim().Length == 0)
            {
                return null;
            }
            return value;
        }

        /// <summary>Null, DBNull or blank text gives 0; anything else is parsed as a decimal.</summary>
        public static decimal EmptyToZero(object value)
        {
            if (EmptyToNull(value) == null)
            {
                return 0;
            }
            return Convert.ToDecimal(value);
        }
    }

    /// <summary>
    /// The warehouses and processes the login employee may use (EMP_WH rows: BASELOC_FG "0"
    /// warehouse, "1" production process, "2" outside-order process). An employee with no rows of
    /// a kind is not restricted for it.
    /// </summary>
    public class PageControledByEmpCodeHelper
    {
        public string GetAllEtcWhere(string where)
        {
            return Extend(where, "0", "1", "2");
        }

        public string GetWarehouseEtcWhere(string where)
        {
            return Extend(where, "0");
        }

        public string GetWorkProgressEtcWhere(string where)
        {
            return Extend(where, "1", "2");
        }

        public bool IfOnlyOneWarehouseThenGiveMe(ref string code, ref string name)
        {
            return OnlyOne("0", ref code, ref name);
        }

        public bool IfOnlyOneWorkProgressProductionThenGiveMe(ref string code, ref string name)
        {
            return OnlyOne("1", ref code, ref name);
        }

        public bool IfOnlyOneWorkProgressOutsideOrderThenGiveMe(ref string code, ref string name)
        {
            return OnlyOne("2", ref code, ref name);
        }

        private static List<string> Allowed(params string[] flags)
        {
            List<string> codes = new List<string>();
            DataTable table = StandIn.Server.DataServer.Current.Data.Tables["EMP_WH"];
            if (table == null)
            {
                return codes;
            }
            string employee = Selneza.Asp.Windows.Base.IGlobal.InfoUser.UserCode ?? string.Empty;
            foreach (DataRow row in table.Rows)
            {
                string code = RowMatch.Text(row, "BASELOC_CD");
                if (RowMatch.Text(row, "EMP_CD") == employee
                    && Array.IndexOf(flags, RowMatch.Text(row, "BASELOC_FG")) >= 0
                    && !codes.Contains(code))
                {
                    codes.Add(code);
                }
            }
            return codes;
        }

        private static string Extend(string where, params string[] flags)
        {
            List<string> codes = Allowed(flags);
            if (codes.Count == 0)
            {
                return where;
            }
            StringBuilder list = new StringBuilder();
            foreach (string code in codes)
            {
                list.Append(list.Length == 0 ? "'" : ", '").Append(code.Replace("'", "''")).Append("'");
            }
            string filter = "BASELOC_CD IN (" + list + ")";
            return string.IsNullOrEmpty(where) || where.Trim().Length == 0 ? filter : where + " AND " + filter;
        }

        private static bool OnlyOne(string flag, ref string code, ref string name)
        {
            List<string> codes = Allowed(flag);
            if (codes.Count != 1)
            {
                return false;
            }
            code = codes[0];
            name = RowMatch.MasterName("BASELOC", "BASELOC_NM", "BASELOC_CD", codes[0]);
            return true;
        }
    }

    /// <summary>A grid whose checked rows are applied (GetSelectedDataTable) and which results are bound to.</summary>
    public class BPM_ApplyGrid
    {
        public BPM_ApplyGrid(FlexGrid grid)
        {
            Grid = grid;
        }

        public FlexGrid Grid { get; private set; }
    }

    public class BPM_ApplyGrids
    {
        private readonly BPM_ApplyGrid[] grids;

        public BPM_ApplyGrids(params BPM_ApplyGrid[] grids)
        {
            this.grids = grids;
        }

        /// <summary>The checked ("S") rows of the grid at that index.</summary>
        public DataTable GetSelectedDataTable(int gridIndex)
        {
            return grids[gridIndex].Grid.GetCheckedRows("S");
        }

        public void Binding(int gridIndex, DataTable table)
        {
            grids[gridIndex].Grid.SetDataSource(table);
        }
    }

    /// <summary>
    /// Registration of a grid with the table it edits and its key columns (the original framework
    /// used it for its own value functions). Nothing the screen does reads it back, so the stand-in
    /// only keeps the registration.
    /// </summary>
    public class BPM_FunAndValue
    {
        public BPM_FunAndValue(BPM_FunAndValueItem[] items)
        {
            Items = items;
        }

        public BPM_FunAndValueItem[] Items { get; private set; }
    }

    public class BPM_FunAndValueItem
    {
        public enum eType
        {
            Production
        }

        public BPM_FunAndValueItem(eType type, string page, string table, FlexGrid grid, string[] keyColumns)
        {
            Type = type;
            Page = page;
            Table = table;
            Grid = grid;
            KeyColumns = keyColumns;
        }

        public eType Type { get; private set; }

        public string Page { get; private set; }

        public string Table { get; private set; }

        public FlexGrid Grid { get; private set; }

        public string[] KeyColumns { get; private set; }
    }

    /// <summary>
    /// Registration of the document-number duplicate check (DOC_CD in LPRODUCTION with its date).
    /// The stand-in keeps the registration only and does not check while typing: a duplicate number
    /// typed on a new row is left to the data server, which refuses it when the row is inserted.
    /// </summary>
    public class BPM_NumberDuplicateCheck
    {
        public BPM_NumberDuplicateCheck(FlexGrid grid, string table, string numberColumn, string dateColumn)
        {
            Grid = grid;
            Table = table;
            NumberColumn = numberColumn;
            DateColumn = dateColumn;
        }

        public FlexGrid Grid { get; private set; }

        public string Table { get; private set; }

        public string NumberColumn { get; private set; }

        public string DateColumn { get; private set; }
    }

    /// <summary>Entries the page adds to the grid's code-help context menu.</summary>
    public static class BPM_ContextMenu
    {
        public static ToolStripMenuItem Add_AddedFunction(object sender, ToolStripItemCollection items)
        {
            ToolStripMenuItem parent = new ToolStripMenuItem("부가기능");
            items.Add(parent);
            return parent;
        }

        /// <summary>Adds "품목상세", which shows the item's master row in a message.</summary>
        public static void Add_SITEM_DETAIL(object sender, ToolStripMenuItem parent, object itemCode)
        {
            string code = itemCode == null ? string.Empty : itemCode.ToString();
            ToolStripMenuItem detail = new ToolStripMenuItem("품목상세");
            detail.Enabled = code.Length > 0;
            detail.Click += delegate { Selneza.Asp.Windows.Base.IGlobal.IMFrame.ShowMsg(ItemDetail(code)); };
            parent.DropDownItems.Add(detail);
        }

        private static string ItemDetail(string code)
        {
            DataTable items = StandIn.Server.DataServer.Current.Data.Tables["ITEM"];
            if (items != null)
            {
                foreach (DataRow row in items.Rows)
                {
                    if (RowMatch.Text(row, "ITEM_CD") == code)
                    {
                        StringBuilder text = new StringBuilder();
                        foreach (DataColumn column in items.Columns)
                        {
                            text.Append(column.ColumnName).Append(": ").Append(RowMatch.Text(row, column.ColumnName)).Append("\r\n");
                        }
                        return text.ToString();
                    }
                }
            }
            return code + ": 품목이 없습니다.";
        }
    }
}
