/*
 * Tests for page S1372 that check that times typed as four-digit hhmm are stored as minute counts
 * and converted back to hhmm when shown. A PageHost opens the page. The time dialog is driven by
 * assigning PageDialog.Script before RunCustom clicks btnTIME. Grids are edited through UserEdit
 * and the PressEnter helper. Stored values are read back from tables returned by PageHost.Table,
 * and IMFrame.Shown collects the messages that were shown, so an empty list means no error
 * appeared.
 */
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Selneza.Asp.Windows.Base.IGlobal;
using Selneza.Asp.Windows.Base.TitleBar;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using Xunit;
using static MFB0015.Tests.IssueBulkTests;

namespace MFB0015.Tests
{
    /// <summary>Standard time dialog and the header time columns (renvotix S1372).</summary>
    public class TimeTests
    {
        /// <summary>
        /// Moves the current cell, then calls FlexGrid's non-public, parameterless OnEnterKey
        /// through reflection, as a key press would. If no method of that name exists, GetMethod
        /// returns null and Invoke throws.
        /// </summary>
        static void PressEnter(FlexGrid grid, int row, string col)
        {
            grid.UserMoveTo(row, col);
            typeof(FlexGrid).GetMethod("OnEnterKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, null);
        }

        /// <summary>
        /// Reads grid rows 1 and 2 as "flag=time" pairs, so the day and night rows can be checked
        /// in one assertion.
        /// </summary>
        static string[] Times(FlexGrid g)
        {
            return new[] { g[1, "TIME_FG"] + "=" + g[1, "WORKING_TIME"], g[2, "TIME_FG"] + "=" + g[2, "WORKING_TIME"] };
        }

        [Fact]
        public void StandardTimesAreSavedInMinutesAndShownAgainOnReopening()
        {
            // Company 2000 has only the day time saved (450 minutes), so the dialog builds its own table.
            using (var host = new PageHost("S1372", "2000"))
            {
                string[] loaded = null, reopened = null;
                // The script runs when the page opens the dialog, and its return value is the
                // result the dialog closes with.
                PageDialog.Script = dlg =>
                {
                    var g = PageHost.Field<FlexGrid>(dlg, "_flex");
                    loaded = Times(g);
                    // Enter on the empty night time fills it with 0000 before the later edit
                    // overwrites it.
                    PressEnter(g, 2, "WORKING_TIME");
                    Assert.Equal("0000", g[2, "WORKING_TIME"].ToString());
                    g.UserEdit(1, "WORKING_TIME", "0830");
                    // Times are typed as hhmm. 0830 becomes 8*60+30 = 510 minutes, and 2000
                    // becomes 20*60 = 1200 minutes.
                    g.UserEdit(2, "WORKING_TIME", "2000");
                    Click(dlg, "_btnOK");
                    return dlg.DialogResult;
                };
                host.Page.RunCustom(host.Field<ButtonVS>("btnTIME"));
                // The second script only reads the grid and cancels, so reopening saves nothing
                // and shows what the first run stored.
                PageDialog.Script = dlg => { reopened = Times(PageHost.Field<FlexGrid>(dlg, "_flex")); return DialogResult.Cancel; };
                host.Page.RunCustom(host.Field<ButtonVS>("btnTIME"));

                // The stored 450 minutes come back as 0730 (7*60+30). The night row has no stored
                // time and shows empty.
                Assert.Equal(new[] { "0=0730", "1=" }, loaded);
                Assert.Empty(IMFrame.Shown);
                // Sorting by TIME_FG puts the day row (flag 0) before the night row (flag 1).
                DataRow[] stored = PageHost.Table("STD_TIME").Select("CO_CD = '2000'", "TIME_FG");
                Assert.Equal(510m, stored[0]["WORKING_TIME"]);
                Assert.Equal(1200m, stored[1]["WORKING_TIME"]);
                Assert.Equal(new[] { "0=0830", "1=2000" }, reopened);
            }
        }

        [Fact]
        public void HeaderTimesAreStoredAsMinutesAndShownAgainAfterASearch()
        {
            using (var host = new PageHost("S1372"))
            {
                host.Search();
                var h = host.H;
                int r = PageHost.RowOf(h, "DOC_CD", "PR2026120001");
                h.UserEdit(r, "TIME_FG", "1");
                h.UserEdit(r, "WORKING_TIME", "0130");
                h.UserEdit(r, "WORKING_PERSON", 4);
                h.UserEdit(r, "TROUBLE_TIME", "0015");
                h.UserEdit(r, "TROUBLE_DC", "정전");
                h.UserMoveTo(r + 1, "DOC_DT");                      // leaving the row saves it

                DataRow s = PageHost.Table("LPRODUCTION").Select("DOC_CD = 'PR2026120001'")[0];
                // The header row is saved into generic columns: the flag, working minutes (0130
                // gives 90), persons, trouble minutes (0015 gives 15) and the trouble text.
                Assert.Equal("1|90|4|15|정전", string.Join("|", s["USER_DEF_DC1"], s["EXT_QT1"], s["EXT_QT2"], s["EXT_QT3"], s["USER_DEF_DC2"]));

                // Through a flag change and back, then a search: the values and the day/night names are shown again.
                host.Field<L_Combo>("oBASELOC_FG").AControl.SelectedIndex = 2;
                host.Field<L_Combo>("oBASELOC_FG").AControl.SelectedIndex = 1;
                host.Search();
                r = PageHost.RowOf(h, "DOC_CD", "PR2026120001");
                Assert.Equal("야간|0130|4|0015|정전", string.Join("|", h.GetDisplayText(r, "TIME_FG"), h[r, "WORKING_TIME"], h[r, "WORKING_PERSON"], h[r, "TROUBLE_TIME"], h[r, "TROUBLE_DC"]));

                PressEnter(h, h.RowCount, "TROUBLE_TIME");             // the blank entry line
                // Enter on an empty time cell of the entry line fills 0000, as in the dialog.
                Assert.Equal("0000", h[h.RowCount, "TROUBLE_TIME"].ToString());
                Assert.Empty(IMFrame.Shown);
            }
        }

        [Fact]
        public void TimesThatAreNotHhmmAreRejected()
        {
            using (var host = new PageHost("S1372"))
            {
                host.Search();
                int r = PageHost.RowOf(host.H, "DOC_CD", "PR2026120001");
                // 0190 has 90 minutes, past 59, and 130 is not four digits. Each edit is refused,
                // and the cell keeps its earlier value.
                host.H.UserEdit(r, "WORKING_TIME", "0190");
                host.H.UserEdit(r, "TROUBLE_TIME", "130");
                Assert.Equal("0800|0030", host.H[r, "WORKING_TIME"] + "|" + host.H[r, "TROUBLE_TIME"]);

                PageDialog.Script = dlg =>
                {
                    var g = PageHost.Field<FlexGrid>(dlg, "_flex");
                    // 0875 has 75 minutes, so it is refused the same way and 0800 stays.
                    g.UserEdit(1, "WORKING_TIME", "0875");
                    Assert.Equal("0800", g[1, "WORKING_TIME"].ToString());
                    return DialogResult.Cancel;
                };
                host.Page.RunCustom(host.Field<ButtonVS>("btnTIME"));
                // Each of the three refused edits shows the same message once, in the order they
                // were made.
                Assert.Equal(new[] { "잘못된 시간형식입니다.", "잘못된 시간형식입니다.", "잘못된 시간형식입니다." }, IMFrame.Shown);
            }
        }
    }
}
