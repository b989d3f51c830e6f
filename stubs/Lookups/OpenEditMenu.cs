// Stand-in for the host framework's "open at a document" support (OpenEditMenuInFlexGrid): the
// parameter another page passes when it opens this one at a document row, and the helpers that
// fill the search conditions from that row, clear the other conditions and select the document's
// row in a grid.
using System;
using System.Data;
using System.Windows.Forms;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using StandIn.Lookups;

namespace Selneza.Asp.Pages.Common.BPM
{
    public static class OpenEditMenuInFlexGrid
    {
        /// <summary>The page-call parameter: the row of the document to open.</summary>
        public class PageCalledParam
        {
            public PageCalledParam(DataRow calledDataRow)
            {
                CalledDataRow = calledDataRow;
            }

            public DataRow CalledDataRow { get; private set; }
        }

        /// <summary>
        /// Fills each condition control from the called row's column named like the control
        /// without its leading "o" (oDIV_CD from DIV_CD, oDOC_DT from DOC_DT ...): codes with their
        /// master names, the flag combo's value, both dates of a date range. A control whose column
        /// is missing or empty keeps its value; if it is then empty, false is returned with
        /// errorText naming it.
        /// </summary>
        public static bool SetCondtionByPageCallArgsV2(object callArgs, ref string errorText,
            params System.Windows.Forms.Control[] controls)
        {
            DataRow row = CalledRow(callArgs);
            if (row == null)
            {
                errorText = "호출 인자가 없습니다.";
                return false;
            }
            foreach (System.Windows.Forms.Control control in controls)
            {
                string column = ColumnOf(control);
                string value = RowMatch.Text(row, column);
                bool empty;
                if (control is L_Text_Button_Text)
                {
                    L_Text_Button_Text code = (L_Text_Button_Text)control;
                    if (value.Length > 0)
                    {
                        code.AControlText = value;
                        code.CControlText = NameOf(row, column, value);
                    }
                    empty = string.IsNullOrEmpty(code.AControlText);
                }
                else if (control is L_Combo)
                {
                    L_Combo combo = (L_Combo)control;
                    if (value.Length == 0 && column == "BASELOC_FG")
                    {
                        value = RowMatch.MasterName("BASELOC", "BASELOC_FG", "BASELOC_CD", RowMatch.Text(row, "BASELOC_CD"));
                    }
                    if (value.Length > 0)
                    {
                        combo.SelectedValue = value;
                    }
                    empty = string.IsNullOrEmpty(combo.SelectedValue);
                }
                else if (control is L_Date_Date)
                {
                    L_Date_Date dates = (L_Date_Date)control;
                    if (value.Length > 0)
                    {
                        // The date boxes take yyyyMMdd, as the frame's date strings are written.
                        dates.AControl.Text = value;
                        dates.BControl.Text = value;
                    }
                    empty = string.IsNullOrEmpty(dates.AControlText);
                }
                else if (control is L_Text)
                {
                    L_Text text = (L_Text)control;
                    if (value.Length > 0)
                    {
                        text.AControlText = value;
                    }
                    empty = string.IsNullOrEmpty(text.AControlText);
                }
                else
                {
                    continue;
                }

                if (empty)
                {
                    errorText = string.Format("{0}: 호출한 화면에서 값을 받지 못했습니다.", Caption(control, column));
                    return false;
                }
            }
            return true;
        }

        /// <summary>Empties the conditions: codes and texts are cleared, combos lose their selection.</summary>
        public static void ClearCondtions(System.Windows.Forms.Control[] controls)
        {
            foreach (System.Windows.Forms.Control control in controls)
            {
                if (control is L_Text_Button_Text)
                {
                    ((L_Text_Button_Text)control).Clear();
                }
                else if (control is L_Text)
                {
                    ((L_Text)control).AControlText = string.Empty;
                }
                else if (control is L_Combo)
                {
                    ((L_Combo)control).SelectedIndex = -1;
                }
                else if (control != null)
                {
                    ClearTextBoxes(control);
                }
            }
        }

        /// <summary>Selects the first data row whose key columns equal the called row's; false when none does.</summary>
        public static bool MoveToFindFlexGrid(FlexGrid grid, object callArgs, params string[] keyColumns)
        {
            DataRow row = CalledRow(callArgs);
            if (row == null || keyColumns.Length == 0)
            {
                return false;
            }
            for (int i = grid.Rows.Fixed; i <= grid.RowCount; i++)
            {
                bool same = true;
                foreach (string column in keyColumns)
                {
                    if (!SameValue(grid[i, column].ToString(), RowMatch.Text(row, column)))
                    {
                        same = false;
                        break;
                    }
                }
                if (same)
                {
                    grid.Select(i, keyColumns[0]);
                    return true;
                }
            }
            return false;
        }

        private static bool SameValue(string a, string b)
        {
            decimal x, y;
            if (decimal.TryParse(a, out x) && decimal.TryParse(b, out y))
            {
                return x == y;
            }
            return a == b;
        }

        private static DataRow CalledRow(object callArgs)
        {
            if (callArgs is PageCalledParam)
            {
                return ((PageCalledParam)callArgs).CalledDataRow;
            }
            return callArgs as DataRow;
        }

        private static string ColumnOf(System.Windows.Forms.Control control)
        {
            string name = control.Name ?? string.Empty;
            return name.Length > 1 && name[0] == 'o' && char.IsUpper(name[1]) ? name.Substring(1) : name;
        }

        /// <summary>The name for a code: the row's *_NM column when it has one, else the master's.</summary>
        private static string NameOf(DataRow row, string column, string code)
        {
            string prefix = column.EndsWith("_CD") ? column.Substring(0, column.Length - 3) : column;
            string name = RowMatch.Text(row, prefix + "_NM");
            if (name.Length > 0)
            {
                return name;
            }
            switch (column)
            {
                case "DIV_CD":
                    return RowMatch.MasterName("DIV", "DIV_NM", "DIV_CD", code);
                case "DEPT_CD":
                    return RowMatch.MasterName("DEPT", "DEPT_NM", "DEPT_CD", code);
                case "EMP_CD":
                    return RowMatch.MasterName("EMP", "EMP_NM", "EMP_CD", code);
                case "BASELOC_CD":
                    return RowMatch.MasterName("BASELOC", "BASELOC_NM", "BASELOC_CD", code);
                case "LOC_CD":
                    return RowMatch.MasterName("LOC", "LOC_NM", "BASELOC_CD", RowMatch.Text(row, "BASELOC_CD"), "LOC_CD", code);
            }
            return string.Empty;
        }

        private static string Caption(System.Windows.Forms.Control control, string column)
        {
            L_Base labelled = control as L_Base;
            if (labelled != null && labelled.Label != null && !string.IsNullOrEmpty(labelled.Label.Text))
            {
                return labelled.Label.Text;
            }
            return column;
        }

        private static void ClearTextBoxes(System.Windows.Forms.Control control)
        {
            foreach (System.Windows.Forms.Control child in control.Controls)
            {
                if (child is TextBoxBase)
                {
                    child.Text = string.Empty;
                }
                else
                {
                    ClearTextBoxes(child);
                }
            }
        }
    }
}
