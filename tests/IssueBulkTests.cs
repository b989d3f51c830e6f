/*
 * Covers the issue-apply and bulk material entry dialogs of the page opened with customer code
 * N5490 and warehouse kind option 0. Each test installs PageDialog.Script, which receives the
 * opened dialog and returns its DialogResult. Inside the script the test searches, checks rows and
 * fills cells, and Click presses named buttons. HelpScript.Pick decides which rows a help lookup
 * returns, and IMFrame.Answers queues replies to message boxes in order. After the dialog closes,
 * the tests check the saved LPRODUCTION and LPRODUCTION_D rows and the last shown message.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Selneza.Asp.Windows.Base.IGlobal;
using Selneza.Asp.Windows.Base.TitleBar;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using StandIn.Lookups;
using Xunit;

namespace MFB0015.Tests
{
    /// <summary>Issue apply and bulk material entry (RalraNex N5490, flag "0").</summary>
    public class IssueBulkTests
    {
        /// <summary>
        /// Invokes the dialog's private shared click handler by reflection, passing the button
        /// field of the given name as sender, so the handler acts as if that button had been
        /// pressed. A name that matches no field makes PageHost.Field throw before the handler
        /// runs. Names such as "_btnRetireve" must be spelled as the fields are.
        /// </summary>
        internal static void Click(object dlg, string button)
        {
            dlg.GetType().GetMethod("_btnCommon_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(dlg, new object[] { PageHost.Field<object>(dlg, button), EventArgs.Empty });
        }

        static PageHost Open(string baseloc, string loc)
        {
            // Option 0 of the base-location kind combo must be chosen before the search. It is the
            // value later saved as BASELOC_FG "0".
            var host = new PageHost("N5490");
            host.Field<L_Combo>("oBASELOC_FG").AControl.SelectedIndex = 0;   // "0. 창고"
            host.Search(baseloc, loc);
            return host;
        }

        /// <summary>Searches the issue dialog over the seed's month; returns its issue list.</summary>
        static FlexGrid SearchIssues(object dlg)
        {
            // Both ends of the period span the seed month. The retrieve button then fills the
            // issue list _flexH, which is returned for row checks.
            var period = PageHost.Field<L_Date_Date>(dlg, "oCond_ISU_DT");
            period.AControl.Text = "2026/12/01";
            period.BControl.Text = "2026/12/31";
            Click(dlg, "_btnRetireve");
            return PageHost.Field<FlexGrid>(dlg, "_flexH");
        }

        /// <summary>
        /// Builds a help script that returns the rows matching a DataTable filter expression;
        /// "CODE='1120'" picks the one row with that code.
        /// </summary>
        static Func<DataTable, DataRow[]> Pick(string filter)
        {
            return rows => rows.Select(filter);
        }

        [Fact]
        public void IssueApplyTurnsTwoCheckedIssuesIntoTwoSavedResults()
        {
            using (var host = Open("1020", "1021"))
            {
                // The footer is captured inside the script while the dialog is open and asserted
                // only after it closes, as quantity 17 for the two checked issues.
                string footer = null;
                PageDialog.Script = dlg =>
                {
                    var h = SearchIssues(dlg);
                    var d = PageHost.Field<FlexGrid>(dlg, "_flexD");
                    Assert.Equal(2, h.RowCount);                 // IS..01/1 and IS..02/1 (01/2 is used)
                    h.UserCheck(1, "S");
                    h.UserCheck(2, "S");
                    footer = h.FooterText;
                    // The entries on detail row 1 are given once, yet the loop below expects every
                    // saved result to carry all of them. The dialog therefore applies the single
                    // detail row to each checked issue.
                    d.UserEdit(1, "REWORK_YN", "0");
                    HelpScript.Pick = Pick("CODE='LP02'");
                    d.UserHelp(1, "MGMT_NM");
                    HelpScript.Pick = Pick("CODE='1120'");
                    d.UserHelp(1, "WR_WH_NM");
                    HelpScript.Pick = Pick("CODE='1122'");
                    d.UserHelp(1, "WR_LC_NM");
                    HelpScript.Pick = Pick("CODE='PL2612-02'");
                    d.UserHelp(1, "PLN_NM");
                    HelpScript.Pick = Pick("CODE='EQ03'");
                    d.UserHelp(1, "EQUIP_NM");
                    d.UserEdit(1, "REMARK_DC", "출고분");
                    // The apply button closes the dialog, and its DialogResult is handed back to
                    // the page.
                    Click(dlg, "_btnApply");
                    return dlg.DialogResult;
                };
                host.Page.RunCustom(host.Field<ButtonVS>("btnISU"));

                Assert.Equal("수량: 17", footer);
                // One result is counted per checked issue, so the message reports 2.
                Assert.Contains("총 2 건의 항목이 적용되었습니다.", IMFrame.Shown);
                // Saved results point back to their issue through CUST_NB and CUST_SQ; ordering by
                // CUST_NB makes the item list comparable.
                var saved = PageHost.Table("LPRODUCTION").Select("CUST_NB IN ('IS2026120001','IS2026120002') AND CUST_SQ = 1", "CUST_NB");
                Assert.Equal(new[] { "FG1001", "FG1003" }, saved.Select(r => r["PITEM_CD"].ToString()));
                foreach (DataRow r in saved)
                {
                    // Each saved row holds the picked codes and the remark, plus base location
                    // 1020 from the search and kind "0" from the combo.
                    Assert.Equal("LP02|1120|1122|PL2612-02|EQ03|출고분|1020|0", string.Join("|", r["MGMT_CD"], r["WR_WH_CD"], r["WR_LC_CD"], r["PLN_CD"], r["EQUIP_CD"], r["REMARK_DC"], r["BASELOC_CD"], r["BASELOC_FG"]));
                    Assert.True(PageHost.RowOf(host.H, "DOC_CD", r["DOC_CD"].ToString()) > 0);   // shown after the search
                }
                Assert.Equal("20261206", saved[1]["DOC_DT"].ToString());
            }
        }

        [Fact]
        public void IssueApplyStopsAtARowThatCannotBeSavedAndCountsOnlyTheSavedRows()
        {
            using (var host = Open("1020", "1021"))
            {
                DataRow lotless = PageHost.Table("ISU").NewRow();   // a lot item issued with no lot number
                // Each "column=value" pair is split at '=' into a column name and a string value.
                // The row is added before the dialog searches, and row 1 of the issue list is
                // asserted to be it.
                foreach (var v in new[] { "CO_CD=1000", "DIV_CD=1000", "DEPT_CD=D100", "EMP_CD=E001", "ISU_NB=IS2026120000", "ISU_SQ=1",
                    "ISU_DT=20261201", "TR_CD=T001", "WH_CD=1020", "LC_CD=1021", "ITEM_CD=FG1001", "ITEM_QT=4" })
                    lotless[v.Split('=')[0]] = v.Split('=')[1];
                PageHost.Table("ISU").Rows.Add(lotless);
                PageDialog.Script = dlg =>
                {
                    var h = SearchIssues(dlg);
                    Assert.Equal("IS2026120000", h[1, "ISU_NB_ORG"].ToString());
                    h.UserCheck(1, "S");
                    h.UserCheck(3, "S");                         // IS2026120002/1
                    PageHost.Field<FlexGrid>(dlg, "_flexD").UserEdit(1, "REWORK_YN", "0");
                    Click(dlg, "_btnApply");
                    return dlg.DialogResult;
                };
                host.Page.RunCustom(host.Field<ButtonVS>("btnISU"));

                // The first checked row cannot be saved, and applying stops there. The later
                // checked issue is therefore not saved either, and the count is 0.
                Assert.Equal("총 0 건의 항목이 적용되었습니다.", IMFrame.Shown.Last());
                // Neither issue number appears among the saved results, which confirms that
                // nothing past the failing row was written.
                Assert.Empty(PageHost.Table("LPRODUCTION").Select("CUST_NB IN ('IS2026120000','IS2026120002')"));
            }
        }

        [Fact]
        public void IssueApplyIsRefusedBeforeASearchAndOnASavedResult()
        {
            using (var host = new PageHost("N5490"))
            {
                host.Field<L_Combo>("oBASELOC_FG").AControl.SelectedIndex = 0;
                // The script throws if any dialog opens, so each refusal below must happen before
                // a dialog is shown.
                PageDialog.Script = dlg => { throw new InvalidOperationException("dialog opened"); };
                host.Page.RunCustom(host.Field<ButtonVS>("btnISU"));
                // Before any search, the button is refused with a message.
                Assert.Equal("조회 후에 출고적용 해주십시오.", IMFrame.Shown.Last());

                host.Search("1020", "1021");
                // PR2026120009 is an already saved result. Moving onto it and pressing the button
                // gives the second refusal message.
                host.H.UserMoveTo(PageHost.RowOf(host.H, "DOC_CD", "PR2026120009"), "DOC_DT");
                host.Page.RunCustom(host.Field<ButtonVS>("btnISU"));
                Assert.Equal("실적번호가 없는 란에서 출고적용 해주십시오.", IMFrame.Shown.Last());
            }
        }

        [Fact]
        public void BulkEntrySavesTheMaterialLinesForEveryCheckedResult()
        {
            using (var host = Open("1110", "1111"))
            {
                // Adds lot-less stock of 999 for RM3001 at 1010/1011. The lot help later offers
                // only the two lotted rows, so this row is never offered.
                PageHost.Table("STOCK").Rows.Add("1000", "RM3001", "", "1000", "1010", "1011", "2026", 999m);   // stock with no lot
                // Pressing the bulk button with no result checked is refused with a message.
                host.Page.RunCustom(host.Field<ButtonVS>("btnBulkInset"));
                Assert.Equal("자재 일괄 등록할 항목을 선택해 주십시오.", IMFrame.Shown.Last());

                var docs = new[] { "PR2026120004", "PR2026120005" };
                foreach (string doc in docs)
                {
                    int r = PageHost.RowOf(host.H, "DOC_CD", doc);
                    host.H.UserMoveTo(r, "S");                   // a click on the box moves there too
                    host.H.UserCheck(r, "S");
                }
                PageDialog.Script = dlg =>
                {
                    // The dialog lists one header row per checked result, here 2.
                    Assert.Equal(2, PageHost.Field<FlexGrid>(dlg, "_flexH").RowCount);
                    var d = PageHost.Field<FlexGrid>(dlg, "_flexD");
                    // Picking two items in one help fills detail rows 1 and 2 in order.
                    HelpScript.Pick = Pick("ITEM_CD IN ('RM3001','RM3002')");
                    d.UserHelp(1, "CITEM_CD");
                    Assert.Equal("0", d[1, "ACCT_FG"]);           // the item's own account
                    d.UserEdit(1, "USE_QT", 90);
                    d.UserEdit(2, "USE_QT", 5);
                    HelpScript.Pick = Pick("CODE='1010'");
                    d.UserHelp(1, "BASELOC_NM");
                    HelpScript.Pick = Pick("CODE='1011'");
                    d.UserHelp(1, "LOC_NM");
                    string[] offered = null;
                    HelpScript.Pick = t => { offered = t.Rows.Cast<DataRow>().Select(x => x["CODE"].ToString()).ToArray(); return t.Select("CODE='L2612-002'"); };
                    IMFrame.Answers.Enqueue(DialogResult.No);    // 80 in stock < 90 wanted: refused
                    d.UserHelp(1, "LOT_NB");                     // leaving LOC_NM fills row 2's location
                    // After the No answer, the lot stays empty and the quantity keeps the 90 that
                    // was typed.
                    Assert.Equal(new object[] { "", 90m }, new object[] { d[1, "LOT_NB"], Convert.ToDecimal(d[1, "USE_QT"]) });
                    // The Yes answer accepts the lot with its quantity cut to the 80 in stock.
                    IMFrame.Answers.Enqueue(DialogResult.Yes);
                    d.UserHelp(1, "LOT_NB");
                    Assert.Equal(new[] { "L2612-001", "L2612-002" }, offered);
                    Assert.Equal(80m, Convert.ToDecimal(d[1, "USE_QT"]));
                    Click(dlg, "_btnOK");
                    return dlg.DialogResult;
                };
                host.Page.RunCustom(host.Field<ButtonVS>("btnBulkInset"));

                Assert.Equal("자재 일괄 등록되었습니다.", IMFrame.Shown.Last());
                foreach (string doc in docs)
                {
                    host.H.UserMoveTo(PageHost.RowOf(host.H, "DOC_CD", doc), "DOC_DT");
                    var lines = Enumerable.Range(1, host.D.RowCount).Where(i => host.D[i, "CITEM_CD"].ToString() != "")
                        .Select(i => string.Join("|", host.D[i, "CITEM_CD"], host.D[i, "USE_QT"], host.D[i, "LOT_NB"], host.D[i, "BASELOC_CD"], host.D[i, "LOC_CD"]));
                    // Both checked results received the same two lines: RM3001 with its picked lot
                    // and 80, and RM3002 with no lot. Row 1's location was copied to row 2.
                    Assert.Equal(new[] { "RM3001|80|L2612-002|1010|1011", "RM3002|5||1010|1011" }, lines);
                }
            }
        }

        [Fact]
        public void BulkEntryFromTheBlankEntryLineSavesEveryLine()
        {
            using (var host = Open("1110", "1111"))
            {
                var docs = new[] { "PR2026120004", "PR2026120005" };
                foreach (string doc in docs)
                {
                    int r = PageHost.RowOf(host.H, "DOC_CD", doc);
                    host.H.UserMoveTo(r, "S");
                    host.H.UserCheck(r, "S");
                }
                host.H.UserMoveTo(host.H.RowCount, "DOC_DT");     // back on the blank entry line: no detail rows
                PageDialog.Script = dlg =>
                {
                    var d = PageHost.Field<FlexGrid>(dlg, "_flexD");
                    // The two picked items fill rows 1 and 2 before their quantities are typed.
                    HelpScript.Pick = Pick("ITEM_CD IN ('RM3002','SM4001')");
                    d.UserHelp(1, "CITEM_CD");
                    d.UserEdit(1, "USE_QT", 3);
                    d.UserEdit(2, "USE_QT", 4);
                    HelpScript.Pick = Pick("CODE='1010'");
                    d.UserHelp(1, "BASELOC_NM");
                    HelpScript.Pick = Pick("CODE='1011'");
                    d.UserHelp(1, "LOC_NM");
                    d.UserMoveTo(2, "USE_QT");                   // leaving LOC_NM fills row 2's location
                    Click(dlg, "_btnOK");
                    return dlg.DialogResult;
                };
                host.Page.RunCustom(host.Field<ButtonVS>("btnBulkInset"));

                Assert.Equal("자재 일괄 등록되었습니다.", IMFrame.Shown.Last());
                // Only these two items are read back, so any lines the documents already had do
                // not affect the comparison.
                foreach (string doc in docs)
                    Assert.Equal(new[] { "RM3002", "SM4001" }, PageHost.Table("LPRODUCTION_D").Select("DOC_CD = '" + doc + "' AND CITEM_CD IN ('RM3002','SM4001')", "CITEM_CD").Select(r => r["CITEM_CD"].ToString()));
            }
        }
    }
}
