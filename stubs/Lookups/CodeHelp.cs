// Stand-in for the host framework's code helps (lookups by CODEHELP_DEF): the lookup enum and
// result, the IHelpForm a condition control or grid column opens, its event args and delegates,
// the factory, the code-table reader CtrlCode, and the one lookup class behind every CODEHELP_DEF.
// Rows come from the in-process data server (StandIn.Server.DataServer.Help / CodeData).
using System;
using System.Data;

namespace Selneza.Asp.Windows.BpControls
{
    /// <summary>The lookups the screen uses; the member name is the data server's help id.</summary>
    public enum CODEHELP_DEF
    {
        WR_WH,
        WR_LC_CD,
        PLN_CD_PHG,
        ITEM_MAB,
        PJT_MB,
        MGMT_UMP,
        DEFINE_CODE,
        ITEMP,
        BASELOC,
        LOC,
        ItemLot,
        CUSTP,
        ITEM,
        LOT,
        LOTNEW,
        MGMTNM,
        BASELOC_PRS,
        BASELOC_FG_MC,
        BASELOC_LINE_CONTROL_SET00,
        MFB0015_SITEM_LOT_H,
        MFB0015_SITEM_LOT_H2,
        P_G_STOCK_HELP,
        P_G_STOCK_HELP2,
        EMP,
        DEPT,
        DIV,
        WorkCenter,
        OPER,
        PROJECT,
        LP_COMPOSITE,
        ITEM2,
        CUST,
        CREGM0036,
        EMP_FIND_01,
        DEPT_PP,
        PJT,
        V_PRWOPROC,
        V_PRWORKCNTR
    }

    public enum CODEHELP_RESULT
    {
        OK,
        Cancel,
        CANCEL = Cancel
    }

    public interface IHelpForm
    {
        string WhereClause { get; set; }

        string Code1 { get; set; }

        string CaptionText { get; set; }

        CODEHELP_RESULT CodeSearch();

        CODEHELP_RESULT ShowHelpDialog();

        object[] CodeValues { get; }

        object[] CodeNames { get; }

        DataRow[] SelectedDataRows { get; }

        StandIn.Lookups.HelpDlgInfo HelpDlgInfo { get; }
    }

    public class HelpEventArgs : EventArgs
    {
        public HelpEventArgs(IHelpForm form)
        {
            IHelpForm = form;
        }

        public IHelpForm IHelpForm { get; set; }

        public bool Cancel { get; set; }

        public object OldValue { get; set; }

        public object NewValue { get; set; }
    }

    public delegate void HelpOkEventHandler(object sender, HelpEventArgs e);

    public delegate void HelpButtonClickEventHandler(object sender, HelpEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(int index, string value)
        {
            SelectedIndex = index;
            SelectedValue = value;
        }

        public int SelectedIndex { get; private set; }

        public string SelectedValue { get; private set; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public static class CreateHelpFactory
    {
        public static IHelpForm CreateHelpInstance(CODEHELP_DEF helpId)
        {
            return new StandIn.Lookups.CodeHelpForm(helpId);
        }
    }

    public enum CtrlDataType
    {
        GroupCodeHelp
    }

    /// <summary>Code tables (FLAG_CD, FLAG_NM) by group code.</summary>
    public static class CtrlCode
    {
        public static DataTable GetCodeData2(string groupCode)
        {
            return StandIn.Server.DataServer.Current.CodeData(groupCode);
        }

        public static DataTable GetCodeData2(string groupCode, object where, CtrlDataType type)
        {
            return StandIn.Server.DataServer.Current.CodeData(groupCode);
        }
    }
}

namespace StandIn.Lookups
{
    using Selneza.Asp.Windows.BpControls;

    /// <summary>
    /// The lookup behind every CODEHELP_DEF. CodeSearch looks Code1 up among the rows the data
    /// server returns for the help id and WhereClause: an exact CODE match, else CODE or NAME
    /// starting with Code1; exactly one row is taken without a dialog, otherwise the dialog opens
    /// with Code1 in its filter. ShowHelpDialog opens the dialog over all rows.
    /// </summary>
    public class CodeHelpForm : IHelpForm
    {
        private static readonly string[] KeyColumns = new string[] { "CODE", "NAME" };
        private readonly HelpDlgInfo helpDlgInfo = new HelpDlgInfo();

        public CodeHelpForm(CODEHELP_DEF helpId)
        {
            HelpId = helpId;
            CaptionText = helpId.ToString();
        }

        public CODEHELP_DEF HelpId { get; private set; }

        public string WhereClause { get; set; }

        public string Code1 { get; set; }

        public string CaptionText { get; set; }

        public object[] CodeValues { get; private set; }

        public object[] CodeNames { get; private set; }

        public DataRow[] SelectedDataRows { get; private set; }

        public HelpDlgInfo HelpDlgInfo
        {
            get { return helpDlgInfo; }
        }

        public CODEHELP_RESULT CodeSearch()
        {
            DataTable rows = Rows();
            DataRow[] found = RowMatch.Search(rows, KeyColumns, Code1);
            if (found.Length == 1)
            {
                return Accept(found);
            }
            return Accept(HelpScript.Choose(rows, CaptionText, false, Code1, KeyColumns, helpDlgInfo));
        }

        public CODEHELP_RESULT ShowHelpDialog()
        {
            return Accept(HelpScript.Choose(Rows(), CaptionText, false, null, KeyColumns, helpDlgInfo));
        }

        private DataTable Rows()
        {
            return StandIn.Server.DataServer.Current.Help(HelpId.ToString(), WhereClause);
        }

        private CODEHELP_RESULT Accept(DataRow[] rows)
        {
            if (rows == null || rows.Length == 0)
            {
                return CODEHELP_RESULT.Cancel;
            }
            CodeValues = new object[rows.Length];
            CodeNames = new object[rows.Length];
            for (int i = 0; i < rows.Length; i++)
            {
                CodeValues[i] = RowMatch.Text(rows[i], "CODE");
                CodeNames[i] = RowMatch.Text(rows[i], "NAME");
            }
            SelectedDataRows = rows;
            return CODEHELP_RESULT.OK;
        }
    }
}
