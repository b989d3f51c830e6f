/*
 * Tests of the BOM expansion started with F10 and the batch expansion started with F11, run
 * through a PageHost. Each test checks result rows in host.H, answers the routing dialog through
 * PageDialog.Script, and then reads the saved lines straight from the LPRODUCTION_D table. Results
 * whose lines need lots are held unsaved and show their lines in host.D. Entering the lots and
 * moving to another result saves them. Messages are read back from IMFrame.Shown in the order they
 * appeared.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Selneza.Asp.Windows.Base.IGlobal;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.Forms;
using Xunit;

namespace MFB0015.Tests
{
    public class BomTests
    {
        // The routing dialog answered as a user: its own OK button.
        private static DialogResult ClickOk(PageDialog dlg)
        {
            // Button.OnClick is protected, so it is invoked by reflection to run the OK button's
            // Click handlers as a real click would. The DialogResult it leaves behind is returned,
            // and it stays None when the handler keeps the dialog open, as the required-field
            // check in the routing test shows.
            typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(PageHost.Field<Button>(dlg, "btnOK"), new object[] { EventArgs.Empty });
            return dlg.DialogResult;
        }

        /// <summary>
        /// Each code is found by its DOC_CD value and checked through the "S" column, the same way
        /// a user would tick it.
        /// </summary>
        private static void Check(PageHost host, params string[] docs)
        {
            foreach (string doc in docs)
                host.H.UserCheck(PageHost.RowOf(host.H, "DOC_CD", doc), "S");
        }

        private static string[] Lines(string doc)
        {
            // Each line becomes "item:quantity:warehouse/location:lot", in USE_SQ order. The
            // "0.##" format drops trailing zeros, so 24.000 reads as 24 and 12.50 as 12.5. An
            // empty lot leaves a trailing colon, as in "SM4001:5:1110/1111:".
            return PageHost.Table("LPRODUCTION_D").Select("DOC_CD = '" + doc + "'", "USE_SQ")
                .Select(r => r["CITEM_CD"] + ":" + Convert.ToDecimal(r["USE_QT"]).ToString("0.##") + ":" + r["BASELOC_CD"] + "/" + r["LOC_CD"] + ":" + r["LOT_NB"]).ToArray();
        }

        private static void Open(PageHost host, string doc)
        {
            // The cell moved to is PITEM_CD on the result's row. Moving onto another row is what
            // saves the result that was held before it.
            host.H.UserMoveTo(PageHost.RowOf(host.H, "DOC_CD", doc), "PITEM_CD");
        }

        [Fact]
        public void BomSavesPlainResultsHoldsLotResultsUntilTheirLotsAndListsTheRest()
        {
            using (var host = new PageHost())
            {
                // Four results take four different paths: 0005 has its lines saved at once, 0004
                // is held for lots, 0001 already has lines, and 0007 has no BOM.
                host.Search();
                Check(host, "PR2026120001", "PR2026120004", "PR2026120005", "PR2026120007");
                PageDialog.Script = ClickOk;
                host.Page.RunKey(Keys.F10);

                // The quantities 24, 48 and 12 keep the same 2:4:1 ratio that FG1002 gives at
                // quantity 2 in the Evne Van test, where it yields 4, 8 and 2.
                Assert.Equal(new[] { "SF2002:24:1110/1111:", "RM3002:48:1110/1111:", "SM4002:12:1110/1111:" }, Lines("PR2026120005"));
                // PR2026120004 is held rather than saved, because its lines need lots.
                Assert.Empty(Lines("PR2026120004"));
                // Only the last message matters here. It reports one saved item and names the two
                // results that were skipped.
                string box = IMFrame.Shown.Last();
                Assert.Contains("저장된 항목 수 : 1 건", box);
                Assert.Contains("PR2026120001", box);   // already has lines
                Assert.Contains("PR2026120007", box);   // no BOM
                // Two lines here means the existing lines of PR2026120001 were neither replaced
                // nor added to.
                Assert.Equal(2, Lines("PR2026120001").Length);

                // The held result shows its lines from the buffer; once its lots are in, leaving it saves them.
                Open(host, "PR2026120004");
                Assert.Equal("SF2001", host.D[1, "CITEM_CD"].ToString());
                Assert.Equal("600x400 절곡", host.D[1, "ITEM_DC"].ToString());
                // Only rows 1 and 2 are given lots. Row 3 (SM4001) is still saved later without
                // one.
                host.D.UserEdit(1, "LOT_NB", "S2612-001");
                host.D.UserEdit(2, "LOT_NB", "L2612-003");
                Open(host, "PR2026120005");
                // The ratio here is 1:2.5:1, matching PR2026120016 in the last test, where
                // quantity 2 gives 2, 5 and 2.
                Assert.Equal(new[] { "SF2001:5:1110/1111:S2612-001", "RM3001:12.5:1110/1111:L2612-003", "SM4001:5:1110/1111:" }, Lines("PR2026120004"));
            }
        }

        [Fact]
        public void BatchBomHoldsLotLinesAndBlocksDeleteSearchAndCloseUntilSaved()
        {
            using (var host = new PageHost())
            {
                // F11 runs the batch expansion. With both results held, no lines reach the table
                // until their lots are entered.
                host.Search();
                Check(host, "PR2026120005", "PR2026120006");
                PageDialog.Script = ClickOk;
                host.Page.RunKey(Keys.F11);
                Assert.Empty(Lines("PR2026120005"));
                Assert.Empty(Lines("PR2026120006"));

                // The list is cleared so that index 0 is the first message raised by the blocked
                // actions below.
                IMFrame.Shown.Clear();
                // Focus is put on host.H before Delete, as the delete test in CoreJobTests does
                // for result rows.
                host.H.Focus();
                host.Page.RunToolBar("Delete");
                host.Page.RunToolBar("Select");
                // RunClose returns false, so the page stays open while held lines remain.
                Assert.False(host.Page.RunClose());
                Assert.Contains("전개한 데이터가 모두 저장되지 않았습니다", IMFrame.Shown[0]);
                Assert.Contains("누락된 LOT번호", IMFrame.Shown[1]);
                // Seven results in warehouse 1110 are still there, which shows that the blocked
                // Delete removed none of them.
                Assert.Equal(7, PageHost.Table("LPRODUCTION").Select("BASELOC_CD = '1110'").Length);

                Open(host, "PR2026120006");
                Assert.Equal("RM3001", host.D[1, "CITEM_CD"].ToString());
                // The held RM3001 line shows quantity 9.6 from the buffer before anything is
                // saved.
                Assert.Equal(9.6m, Convert.ToDecimal(host.D[1, "USE_QT"]));
                host.D.UserEdit(1, "LOT_NB", "L2612-003");
                Open(host, "PR2026120007");
                // Only RM3001 needed a lot. RM3002 is saved beside it with an empty lot.
                Assert.Equal(new[] { "RM3001:9.6:1110/1111:L2612-003", "RM3002:16:1110/1111:" }, Lines("PR2026120006"));
            }
        }

        [Fact]
        public void BomIsRefusedWhileACheckedRowHasNoDocumentNumber()
        {
            using (var host = new PageHost())
            {
                host.Search();
                Check(host, "PR2026120005");
                // host.H.RowCount is the blank entry row, which has no document number.
                host.H.UserCheck(host.H.RowCount, "S");
                bool asked = false;
                // The script only records that it ran. If the check fails, the dialog would answer
                // OK and the expansion would go ahead.
                PageDialog.Script = dlg => { asked = true; return DialogResult.OK; };
                host.Page.RunKey(Keys.F10);
                // The refusal happens before the routing dialog is ever opened.
                Assert.False(asked);
                Assert.Contains("실적번호가 없는 항목", IMFrame.Shown.Single());
                Assert.Empty(Lines("PR2026120005"));
            }
        }

        [Fact]
        public void RoutingDialogNeedsBothCodesAndRemembersTheRemarkCopyBox()
        {
            // Both hosts share one ini folder, so the second host can read what the first one
            // stored.
            string ini = PageHost.NewFolder();
            using (var host = new PageHost(iniDir: ini))
            {
                host.Search();
                Check(host, "PR2026120005");
                PageDialog.Script = dlg =>
                {
                    PageHost.Field<L_Text_Button_Text>(dlg, "oLOC_CD").Clear();
                    // With the location cleared, OK leaves the dialog open, so the result is None,
                    // and the required-field message is shown.
                    Assert.Equal(DialogResult.None, ClickOk(dlg));
                    PageHost.Field<L_Text_Button_Text>(dlg, "oLOC_CD").AControlText = "1111";
                    PageHost.Field<CheckBox>(dlg, "chkCopyRemarkYN").Checked = true;
                    return ClickOk(dlg);
                };
                host.Page.RunKey(Keys.F10);
                Assert.Contains("은(는) 필수 입력값 입니다.", IMFrame.Shown[0]);
                // Because the remark copy box was checked, the result's remark is copied onto its
                // SF2002 line.
                Assert.Equal("도어 2매", PageHost.Table("LPRODUCTION_D").Select("DOC_CD = 'PR2026120005' AND CITEM_CD = 'SF2002'")[0]["REMARK_DC"]);
            }
            using (var host = new PageHost(iniDir: ini))
            {
                host.Search();
                Check(host, "PR2026120006");
                bool remembered = false;
                // Cancel ends the run without expanding anything. Only the restored state of the
                // check box is read.
                PageDialog.Script = dlg => { remembered = PageHost.Field<CheckBox>(dlg, "chkCopyRemarkYN").Checked; return DialogResult.Cancel; };
                host.Page.RunKey(Keys.F10);
                Assert.True(remembered);
            }
        }

        [Fact]
        public void RoutingDialogKeepsTheWarehouseFlagForMirovo()
        {
            // "N9313" is passed as the customization, and the search runs on warehouse 1020 and
            // location 1021.
            using (var host = new PageHost("N9313"))
            {
                host.Search("1020", "1021");
                Check(host, "PR2026120009");
                L_Combo flag = null;
                PageDialog.Script = dlg => { flag = PageHost.Field<L_Combo>(dlg, "oBASELOC_FG"); return DialogResult.Cancel; };
                host.Page.RunKey(Keys.F10);
                // The flag shows "0" and cannot be changed in the dialog.
                Assert.Equal("0", flag.SelectedValue);
                Assert.False(flag.Enabled);
            }
        }

        [Fact]
        public void EvneVanQuantityEntryFillsBomLinesWithTheirOwnNamesAndThePageWarehouse()
        {
            // "N4162" and "1100" are passed as the customization and the second host argument.
            using (var host = new PageHost("N4162", "1100"))
            {
                host.Search("6110", "6111");
                // The last row is the blank entry row, and it is filled in as a new result.
                int r = host.H.RowCount;
                host.H.UserEdit(r, "CUST_FG", "1");
                host.H.UserEdit(r, "DOC_DT", "20261210");
                host.H.UserEdit(r, "PITEM_CD", "FG1002");
                host.H.UserEdit(r, "REWORK_YN", "0");
                host.H.UserEdit(r, "ITEM_QT", 2m);
                // Setting ITEM_QT fills host.D at once. Row 2 carries the item's own name and
                // description.
                Assert.Equal("RM3002", host.D[2, "CITEM_CD"].ToString());
                Assert.Equal("육각볼트", host.D[2, "ITEM_NM"].ToString());
                Assert.Equal("M6x20", host.D[2, "ITEM_DC"].ToString());

                // Adding a row saves the entry row and gives it its DOC_CD, which is read just
                // after.
                host.H.RequestAddRow();
                string doc = host.H[r, "DOC_CD"].ToString();
                // At quantity 2 the per-unit amounts of 2, 4 and 1 become 4, 8 and 2. Every line
                // takes the page's search location, 6110/6111.
                Assert.Equal(new[] { "SF2002:4:6110/6111:", "RM3002:8:6110/6111:", "SM4002:2:6110/6111:" }, Lines(doc));
            }
        }

        [Fact]
        public void EvneVanQuantityEntryShowsHeldLotLinesAndSavesThemWithTheirLots()
        {
            using (var host = new PageHost("N4162", "1100"))
            {
                host.Search("6110", "6111");
                int r = PageHost.RowOf(host.H, "DOC_CD", "PR2026120016");
                // The cell is moved to first so that the edit lands on the row that is already
                // open.
                host.H.UserMoveTo(r, "ITEM_QT");
                host.H.UserEdit(r, "ITEM_QT", 2m);
                Assert.Equal("SF2001", host.D[1, "CITEM_CD"].ToString());
                Assert.Equal("RM3001", host.D[2, "CITEM_CD"].ToString());
                host.D.UserEdit(1, "LOT_NB", "S2612-601");
                host.D.UserEdit(2, "LOT_NB", "L2612-601");
                Open(host, "PR2026120013");
                // SM4001 has no lot and is saved with the other two anyway.
                Assert.Equal(new[] { "SF2001:2:6110/6111:S2612-601", "RM3001:5:6110/6111:L2612-601", "SM4001:2:6110/6111:" }, Lines("PR2026120016"));
            }
        }
    }
}
