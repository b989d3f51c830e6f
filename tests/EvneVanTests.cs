/*
 * Tests customization N4162 in company 1100: a material line's CUST_NB lookup opens a dialog that
 * lists use results, and the header's CUST_FG value decides whether that lookup opens.
 * PageDialog.Script receives each dialog the page opens and returns the DialogResult it closes
 * with. Run presses the dialog's buttons by calling their private click handlers.
 * AddSemiProductLine and OpenAndSearch build the shared starting state, and each test disposes its
 * host when it ends.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Selneza.Asp.Windows.Base.IGlobal;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using StandIn.Lookups;
using Xunit;
using static MFB0015.Tests.IssueBulkTests;

namespace MFB0015.Tests
{
    /// <summary>EvneVan (N4162, company 1100): use-result lookup, CUST_FG switch, detail captions.</summary>
    public class EvneVanTests
    {
        /// <summary>
        /// Finds a non-public instance method by name and calls it with a null sender and
        /// EventArgs.Empty, as an event handler expects; if no method has that name, GetMethod
        /// returns null and the call throws.
        /// </summary>
        static void Run(object dlg, string method)
        {
            dlg.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, new object[] { null, EventArgs.Empty });
        }

        /// <summary>A new material line of item SF2001 (account 4) on the result's detail.</summary>
        static int AddSemiProductLine(PageHost host)
        {
            // The current row count is the index of the detail's blank entry line, which the item
            // lookup fills and whose index the caller gets back.
            int n = host.D.RowCount;
            // The script answers the item lookup with the SF2001 row alone; clearing it afterwards
            // keeps it from answering later lookups.
            HelpScript.Pick = rows => rows.Select("ITEM_CD = 'SF2001'");
            host.D.UserHelp(n, "CITEM_CD");
            HelpScript.Pick = null;
            return n;
        }

        static PageHost OpenAndSearch()
        {
            // The two codes given to Search are the place and location that the use results listed
            // below also carry.
            var host = new PageHost("N4162", "1100");
            host.Search("6110", "6111");
            return host;
        }

        [Fact]
        public void AMaterialLinePicksOneOfTwoUseResultsAndSavesIt()
        {
            using (var host = OpenAndSearch())
            {
                var d = host.D;
                // The six captions are joined with "|" so one comparison covers all of them.
                Assert.Equal("사용실적번호|사용수량|사용공정|사용작업장|LOT NO|비고",
                    string.Join("|", new[] { "CUST_NB", "USE_QT", "BASELOC_NM", "LOC_NM", "LOT_NB", "REMARK_DC" }.Select(c => d.Cols[c].Caption)));

                int h = PageHost.RowOf(host.H, "DOC_CD", "PR2026120016");   // FG1001, quantity 0, no lines
                // Moving to the header row loads that result's lines, so the new material line
                // belongs to it.
                host.H.UserMoveTo(h, "DOC_DT");
                int r = AddSemiProductLine(host);
                // Set from inside the script so the dialog's period text can be checked after the
                // dialog closes.
                string period = null;
                PageDialog.Script = dlg =>
                {
                    var w = PageHost.Field<L_Date_Date>(dlg, "oWIP_DT");
                    period = w.AControl.Text + "~" + w.BControl.Text;
                    PageHost.Field<L_Combo>(dlg, "oREMAIN_YN").SelectedValue = "1";          // with something left
                    Run(dlg, "_btnRetireve_Click");
                    var g = PageHost.Field<FlexGrid>(dlg, "_flexH");
                    // Exactly two use results must be listed, in this order, once the retrieve
                    // handler runs.
                    Assert.Equal(new[] { "WP2026110001", "WP2026120001" }, Enumerable.Range(1, g.RowCount).Select(i => g[i, "WIP_NB"].ToString()));
                    g.UserCheck(1, "S");
                    g.UserCheck(2, "S");                                       // refused: one row only
                    // Apply runs with only the first row checked, because the second check was
                    // refused.
                    Run(dlg, "_btnApply_Click");
                    return dlg.DialogResult;
                };
                // The help call opens the dialog and runs the script before it returns, so the
                // checks below see the applied pick.
                d.UserHelp(r, "CUST_NB");

                // The dialog's two period texts, joined with "~", must equal this fixed range.
                Assert.Equal("2026/06/01~2026/12/31", period);
                // The refused second check shows this message.
                Assert.Contains("한 항목만 선택할 수 있습니다.", IMFrame.Shown);
                // The pick copies the use result's number, place, location and lot into the line,
                // and USE_QT takes the 40 it offers.
                Assert.Equal("WP2026110001|6110|6111|S2611-601|40", string.Join("|", d[r, "CUST_NB"], d[r, "BASELOC_CD"], d[r, "LOC_CD"], d[r, "LOT_NB"], d[r, "USE_QT"]));
                // The header row follows its line: ITEM_QT goes from 0 to 40, and LOT_NB takes the
                // same lot.
                Assert.Equal("40|S2611-601", host.H[h, "ITEM_QT"] + "|" + host.H[h, "LOT_NB"]);

                d.RequestAddRow();                                             // Down on the line saves it
                // Single throws unless the result has exactly one saved line.
                DataRow saved = PageHost.Table("LPRODUCTION_D").Select("DOC_CD = 'PR2026120016'").Single();
                Assert.Equal("SF2001|WP2026110001|S2611-601|40", string.Join("|", saved["CITEM_CD"], saved["CUST_NB"], saved["LOT_NB"], saved["USE_QT"]));

                // A second line asking for more than is left gets the remaining quantity.
                r = AddSemiProductLine(host);
                // 50 asks for more than the second use result has left.
                d.UserEdit(r, "USE_QT", 50);
                PageDialog.Script = dlg =>
                {
                    Run(dlg, "_btnRetireve_Click");
                    var g = PageHost.Field<FlexGrid>(dlg, "_flexH");
                    // Checks the second use result by its number, not by row position.
                    g.UserCheck(PageHost.RowOf(g, "WIP_NB", "WP2026120001"), "S");
                    Run(dlg, "_btnApply_Click");
                    return dlg.DialogResult;
                };
                d.UserHelp(r, "CUST_NB");
                // Only 30 is left, so USE_QT drops from 50 to 30 and the header's lot stays the
                // same.
                Assert.Equal("30|S2611-601", d[r, "USE_QT"] + "|" + host.H[h, "LOT_NB"]);
            }
        }

        [Fact]
        public void TheHeadersCustFgSwitchesBetweenEvneVanAndPackage()
        {
            using (var host = OpenAndSearch())
            {
                // Counts dialog openings; each one is cancelled, so nothing gets applied.
                int opened = 0;
                PageDialog.Script = dlg => { opened++; return DialogResult.Cancel; };
                // Reads the page's private customize field and uses its text as the current mode.
                Func<string> mode = () => host.Field<object>("customize").ToString();

                host.H.UserMoveTo(PageHost.RowOf(host.H, "DOC_CD", "PR2026120013"), "DOC_DT");   // CUST_FG 0
                Assert.Equal("Package", mode());
                int h = PageHost.RowOf(host.H, "DOC_CD", "PR2026120012");                        // CUST_FG 1
                host.H.UserMoveTo(h, "DOC_DT");
                // Moving between header rows switches the mode according to each row's CUST_FG.
                Assert.Equal("EvneVan", mode());
                host.D.UserHelp(1, "CUST_NB");                                  // its SF2001 line
                // One opening shows that the lookup is offered while CUST_FG is 1.
                Assert.Equal(1, opened);

                // Editing CUST_FG on the same row switches the mode straight away, with no row
                // move.
                host.H.UserEdit(h, "CUST_FG", "0");
                host.D.UserHelp(1, "CUST_NB");
                Assert.Equal(1, opened);                                        // Package: no lookup
                host.H.UserEdit(h, "CUST_FG", "1");
                host.D.UserHelp(1, "CUST_NB");
                // Setting CUST_FG back to 1 offers the lookup again, so the count reaches 2.
                Assert.Equal(2, opened);

                int blank = host.H.RowCount;                                    // the new entry line
                host.H.UserMoveTo(blank, "CUST_FG");
                // BeginCellEdit is private, so reflection starts the edit that opening the
                // drop-down would start, passing the row and the column's index.
                typeof(FlexGrid).GetMethod("BeginCellEdit", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(host.H, new object[] { blank, host.H.Cols["CUST_FG"].Index });   // the drop-down opens
                // Starting the edit on a blank row fills CUST_FG with "1".
                Assert.Equal("1", host.H[blank, "CUST_FG"].ToString());
            }
        }
    }
}
