/*
 * Drives the results page as a user would, with the cost-method setting on (1 or 2) unless a test
 * leaves it at the default. Each test opens a fresh PageHost, searches, and works the header grid
 * H and the detail grid D. It then checks the saved LPRODUCTION_D rows and the messages collected
 * in IMFrame.Shown. OpenWithLine prepares the shared case of one unsaved material line. Lines
 * turns a document's saved lines into strings, so one assertion can compare a whole line list.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Selneza.Asp.Windows.Base.IGlobal;
using Selneza.Asp.Windows.Base.TitleBar;
using Selneza.Asp.Windows.Forms;
using StandIn.Lookups;
using Xunit;

namespace MFB0015.Tests
{
    public class IcmTests
    {
        /// <summary>
        /// Reads one document's saved detail rows in USE_SQ order and renders each one as
        /// item:quantity:lot:receipt. The "0.##" format drops trailing zeros, so a stored 12.00
        /// reads "12" and 12.50 reads "12.5".
        /// </summary>
        private static string[] Lines(string doc)
        {
            return PageHost.Table("LPRODUCTION_D").Select("DOC_CD = '" + doc + "'", "USE_SQ")
                .Select(r => r["CITEM_CD"] + ":" + Convert.ToDecimal(r["USE_QT"]).ToString("0.##") + ":" + r["LOT_NB"] + ":" + r["INI_RCV_NB"]).ToArray();
        }

        // Opens a result with the setting on and types one material line into its blank line.
        private static PageHost OpenWithLine(string doc, string item, decimal qty)
        {
            var host = new PageHost(costMethod: 1);
            host.Search();
            host.H.UserMoveTo(PageHost.RowOf(host.H, "DOC_CD", doc), "PITEM_CD");
            // The last detail row is the blank entry line, so edits at RowCount fill a new line
            // instead of changing an existing one.
            int d = host.D.RowCount;
            host.D.UserEdit(d, "CITEM_CD", item);
            host.D.UserEdit(d, "USE_QT", qty);
            host.D.UserEdit(d, "BASELOC_NM", "1110");
            host.D.UserEdit(d, "LOC_NM", "1111");
            // Any help lookup opened later answers with every offered row, because Select() with
            // no filter returns all of them.
            HelpScript.Pick = rows => rows.Select();
            return host;
        }

        [Fact]
        public void IcmButtonAppliesReceiptsToTheEnteredLineAndSavesIt()
        {
            using (var host = OpenWithLine("PR2026120004", "RM3001", 12m))
            {
                ButtonVS icm = host.Field<ButtonVS>("btnICM");
                Assert.True(icm.Visible);
                host.Page.RunCustom(icm);
                // Single() also proves that exactly one message, the confirmation prompt, was
                // shown.
                Assert.Contains("개별 입고 적용을 진행 하시겠습니까?", IMFrame.Shown.Single());
                // The typed line is saved with a lot and a receipt number it did not have when
                // entered.
                Assert.Equal(new[] { "RM3001:12:L2612-003:RV2026110001" }, Lines("PR2026120004"));
                Assert.Equal("L2612-003", host.D[1, "LOT_NB"].ToString());
                // Row 2 being an empty entry line shows the grid was reloaded after saving, with
                // the applied line at row 1.
                Assert.Equal("", host.D[2, "CITEM_CD"].ToString());
            }
            // With the default cost method 0, the same button is hidden.
            using (var host = new PageHost())
                Assert.False(host.Field<ButtonVS>("btnICM").Visible);
        }

        [Fact]
        public void SearchAppliesThePendingLineThenReloadsIt()
        {
            using (var host = OpenWithLine("PR2026120006", "RM3001", 12m))
            {
                // The search command saves the pending line before it reloads, so the line list is
                // already complete here.
                host.Page.RunToolBar("Select");
                Assert.Equal(new[] { "RM3001:12:L2612-003:RV2026110001" }, Lines("PR2026120006"));
                // The search rebuilt the header grid, so the document is located again before its
                // reloaded detail is read; USE_SQ 1 marks it as the first line.
                host.H.UserMoveTo(PageHost.RowOf(host.H, "DOC_CD", "PR2026120006"), "PITEM_CD");
                Assert.Equal("L2612-003", host.D[1, "LOT_NB"].ToString());
                Assert.Equal(1m, Convert.ToDecimal(host.D[1, "USE_SQ"]));
            }
        }

        [Fact]
        public void CloseWithTheSettingOnLeavesOnceNothingIsPending()
        {
            using (var host = new PageHost(costMethod: 2))
            {
                host.Search();
                host.H.UserMoveTo(1, "PITEM_CD");
                // With the focus in a grid, the first close only clears that focus and reports
                // false. The second close succeeds without any message, because nothing is
                // pending.
                Assert.False(host.Page.RunClose());   // focus goes to the conditions first
                Assert.Null(host.Page.FocusedGrid);
                Assert.True(host.Page.RunClose());
                Assert.Empty(IMFrame.Shown);
            }
        }

        [Fact]
        public void QuantitiesMustBeAboveZeroWithTheSettingOn()
        {
            using (var host = new PageHost(costMethod: 1))
            {
                host.Search();
                int r = PageHost.RowOf(host.H, "DOC_CD", "PR2026120005");
                // A zero ITEM_QT is rejected: the cell keeps its earlier 12.
                host.H.UserEdit(r, "ITEM_QT", 0m);
                Assert.Equal(12m, Convert.ToDecimal(host.H[r, "ITEM_QT"]));
                object before = host.D[host.D.RowCount, "USE_QT"];
                host.D.UserEdit(host.D.RowCount, "USE_QT", -1m);
                // A negative USE_QT is likewise refused, leaving the cell's previous value in
                // place.
                Assert.Equal(before, host.D[host.D.RowCount, "USE_QT"]);
            }
        }

        [Fact]
        public void BomWithTheSettingOnExpandsTheCurrentResultAndAppliesReceipts()
        {
            using (var host = new PageHost(costMethod: 1))
            {
                host.Search();
                int r = PageHost.RowOf(host.H, "DOC_CD", "PR2026120006");
                host.H.UserMoveTo(r, "PITEM_CD");
                // The checked row plus the F10 key ask for a BOM expansion. The dialog script
                // confirms with OK, and help lookups take every row.
                host.H.UserCheck(r, "S");
                PageDialog.Script = dlg => DialogResult.OK;
                HelpScript.Pick = rows => rows.Select();
                host.Page.RunKey(Keys.F10);
                // FG1003 x 8: RM3001 12 (lot L2612-003 at 1110/1111); RM3003 has no stock there.
                Assert.Equal(new[] { "RM3001:12:L2612-003:RV2026110001" }, Lines("PR2026120006"));
                host.Page.RunKey(Keys.F10);                      // a result with lines is not expanded again
                Assert.Equal(new[] { "RM3001:12:L2612-003:RV2026110001" }, Lines("PR2026120006"));
                // The second F10 reports 0 saved and 1 unprocessed item, matching the line count
                // that stayed at one.
                Assert.Equal("저장된 항목 수 : 0 건\n미처리 항목 수 : 1 건", IMFrame.Shown.Last());
            }
        }
    }
}
