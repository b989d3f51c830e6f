// Stand-in for the host framework's item lookups (BPM_SITEM_HELP and its customer variant
// BPM_SITEM_HELP_CUSTOM): lists the item master ("ITEM" help of the in-process data server), looks
// a typed code up, or lets the user pick one or several items.
using System.Data;
using System.Windows.Forms;

namespace Selneza.Asp.Pages.Common.BPM
{
    public class BPM_SITEM_HELP
    {
        private static readonly string[] KeyColumns = new string[] { "ITEM_CD", "ITEM_NM" };
        private readonly string code;
        private readonly bool multiSelect;

        /// <summary>Code-search shape: (typed code, then unused filters).</summary>
        public BPM_SITEM_HELP(string code, object filter1, object filter2, object filter3, object filter4,
            object filter5)
        {
            this.code = code;
        }

        /// <summary>Dialog shape: (code to prefill, unused filters x8, multi-pick allowed, current row is the last).</summary>
        public BPM_SITEM_HELP(string code, object filter1, object filter2, object filter3, object filter4,
            object filter5, object filter6, object filter7, object filter8, bool multiSelect, bool isLastRow)
        {
            this.code = code;
            this.multiSelect = multiSelect;
            IsLastRow = isLastRow;
        }

        public bool IsLastRow { get; private set; }

        public DataRow[] SelectedDataRows { get; private set; }

        /// <summary>
        /// Exact ITEM_CD match, else items whose code or name starts with the code; one row is taken
        /// at once, none or several open the dialog with the code in its filter.
        /// </summary>
        public DialogResult CodeSearch()
        {
            DataTable items = Items();
            DataRow[] found = StandIn.Lookups.RowMatch.Search(items, KeyColumns, code);
            if (found.Length == 1)
            {
                return Accept(found);
            }
            return Accept(StandIn.Lookups.HelpScript.Choose(items, "품목", false, code, KeyColumns, null));
        }

        public DialogResult ShowDialog()
        {
            return Accept(StandIn.Lookups.HelpScript.Choose(Items(), "품목", multiSelect, code, KeyColumns, null));
        }

        private static DataTable Items()
        {
            DataTable items = StandIn.Server.DataServer.Current.Help("ITEM", null);
            // Callers read the language-specific name columns too (CL("ITEM_NM")).
            foreach (string column in new string[] { "ITEM_NM", "ITEM_DC" })
            {
                if (items.Columns.Contains(column) && !items.Columns.Contains(column + "K"))
                {
                    items.Columns.Add(column + "K", typeof(string), "[" + column + "]");
                }
            }
            return items;
        }

        private DialogResult Accept(DataRow[] rows)
        {
            if (rows == null || rows.Length == 0)
            {
                return DialogResult.Cancel;
            }
            SelectedDataRows = rows;
            return DialogResult.OK;
        }
    }

    /// <summary>The customer variant: same lookup; the rows also carry LENGTH_QT. The current row is kept.</summary>
    public class BPM_SITEM_HELP_CUSTOM : BPM_SITEM_HELP
    {
        public BPM_SITEM_HELP_CUSTOM(string code, object filter1, object filter2, object filter3, object filter4,
            object filter5, object filter6, object filter7, object filter8, bool multiSelect, bool isLastRow,
            bool option, DataRow currentRow)
            : base(code, filter1, filter2, filter3, filter4, filter5, filter6, filter7, filter8, multiSelect, isLastRow)
        {
            CurrentRow = currentRow;
        }

        public BPM_SITEM_HELP_CUSTOM(string code, object filter1, object filter2, object filter3, object filter4,
            object filter5, object filter6, object filter7, object filter8, bool multiSelect, bool isLastRow)
            : base(code, filter1, filter2, filter3, filter4, filter5, filter6, filter7, filter8, multiSelect, isLastRow)
        {
        }

        public DataRow CurrentRow { get; private set; }
    }
}
