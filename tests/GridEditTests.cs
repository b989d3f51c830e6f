/*
 * Tests the code lookups and computed columns of the header (H) and detail (D) grids, each under a
 * customization code and company that shows the columns involved. HelpScript.Pick answers a lookup
 * by mapping the offered rows to the picked ones, and null means nothing is picked.
 * IMFrame.Answers supplies, in order, the answers to questions the page asks, and IMFrame.Shown
 * collects the messages it shows. Tests seed rows through PageHost.Table before Search and, after
 * leaving an edited row, read the saved rows back the same way.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Selneza.Asp.Windows.Base.IGlobal;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using StandIn.Lookups;
using Xunit;

namespace MFB0015.Tests
{
    /// <summary>Grid code helps and edit computations, each in a customization that reaches it.</summary>
    public class GridEditTests
    {
        /// <summary>A lookup answer picking the rows whose column holds the codes, in that order; seen keeps the offered codes.</summary>
        private static Func<DataTable, DataRow[]> Pick(string col, params string[] codes)
        {
            // SelectMany keeps the order of codes rather than the table's order, a code with no
            // matching row adds nothing, and every cell is compared by its ToString text.
            return t => codes.SelectMany(c => t.Rows.Cast<DataRow>().Where(r => r[col].ToString() == c)).ToArray();
        }

        private static string[] Cells(FlexGrid g, int row, params string[] cols)
        {
            // Returns the cells' texts in the order of cols, so a single array comparison covers
            // the whole row.
            return cols.Select(c => g[row, c].ToString()).ToArray();
        }

        private static decimal Dec(FlexGrid g, int row, string col)
        {
            // decimal.Parse reads the cell's text under the current culture, so a non-numeric text
            // throws FormatException.
            return decimal.Parse(g[row, col].ToString());
        }

        private static void AddStock(string item, string lot, string wh, string lc, decimal qty)
        {
            // Values are given by position, so their order must follow the STOCK table's columns.
            PageHost.Table("STOCK").Rows.Add("1000", item, lot, "1000", wh, lc, "2026", qty);
        }

        [Fact]
        public void HeaderItemHelpFillsTypedAndPickedItemsDownward()
        {
            using (var host = new PageHost())
            {
                host.Search();
                // The last row is the header's blank entry line.
                int r = host.H.RowCount;
                // Typing a code fills the item's name, spec, unit, account and lot flag on the
                // same row.
                host.H.UserEdit(r, "PITEM_CD", "FG1003");
                Assert.Equal(new[] { "FG1003", "분전함 C형", "300x300x150", "EA", "2", "0" }, Cells(host.H, r, "PITEM_CD", "ITEM_NM", "ITEM_DC", "UNIT_DC", "ACCT_FG", "LOT_FG"));

                // With nothing picked, an unknown code leaves the cell as it was and shows the
                // message checked below.
                HelpScript.Pick = t => null;
                host.H.UserEdit(r, "PITEM_CD", "ZZ9");
                Assert.Equal("FG1003", host.H[r, "PITEM_CD"]);
                Assert.Contains("코드가 존재하지 않습니다.", IMFrame.Shown);

                // With two items picked, the first overwrites this row, the second fills the next
                // row, and LOT_NB is cleared for the new item.
                HelpScript.Pick = Pick("ITEM_CD", "FG1001", "SF2002");
                host.H.UserHelp(r, "PITEM_CD");
                Assert.Equal(new[] { "FG1001", "제어반 A형", "2", "1", "" }, Cells(host.H, r, "PITEM_CD", "ITEM_NM", "ACCT_FG", "LOT_FG", "LOT_NB"));
                Assert.Equal(new[] { "SF2002", "도장 도어", "4", "0" }, Cells(host.H, r + 1, "PITEM_CD", "ITEM_NM", "ACCT_FG", "LOT_FG"));
                // Rows r and r+1 are filled, and r+2 becomes the new blank entry line, left
                // unchecked.
                Assert.Equal(r + 2, host.H.RowCount);
                Assert.Equal(CHECK_STATE.None, host.H.GetCheckState(r + 2));
            }
        }

        [Fact]
        public void DetailItemHelpOnTheLastRowTakesPlaceFromAboveAndThePickedItemsAccount()
        {
            using (var host = new PageHost())
            {
                host.Search();
                host.H.UserMoveTo(PageHost.RowOf(host.H, "DOC_CD", "PR2026120001"), "PITEM_CD");
                // The detail's last row is its blank entry line, so CITEM_CD starts empty.
                int r = host.D.RowCount;
                Assert.Equal("", host.D[r, "CITEM_CD"].ToString());

                HelpScript.Pick = Pick("ITEM_CD", "SF2001", "SM4001");
                // The first pick takes its place and location from the line above; the second goes
                // to a new row with account 1 and the same place.
                host.D.UserHelp(r, "CITEM_CD");

                Assert.Equal(new[] { "SF2001", "가공 케이스", "EA", "4", "1", "1110", "1111", "가공1라인", "" },
                    Cells(host.D, r, "CITEM_CD", "ITEM_NM", "UNIT_DC", "ACCT_FG", "LOT_FG", "BASELOC_CD", "LOC_CD", "LOC_NM", "LOT_NB"));
                Assert.Equal(new[] { "SM4001", "1", "1110" }, Cells(host.D, r + 1, "CITEM_CD", "ACCT_FG", "BASELOC_CD"));
                Assert.Equal(r + 2, host.D.RowCount);
            }
        }

        [Fact]
        public void HeaderCodeHelpsFillCodeAndNameWithinTheirFilters()
        {
            using (var host = new PageHost("0290"))
            {
                host.Search();
                int r = host.H.RowCount;
                // Without a process in WR_WH, the location is refused and the message checked
                // below is shown.
                host.H.UserEdit(r, "WR_LC_NM", "1122");
                Assert.Equal("", host.H[r, "WR_LC_CD"]);
                Assert.Contains("실적공정을 먼저 입력해 주십시오.", IMFrame.Shown);

                HelpScript.Pick = t => null;
                host.H.UserEdit(r, "WR_WH_NM", "1010");   // a warehouse: not a process
                Assert.Equal("", host.H[r, "WR_WH_CD"]);

                // Each typed code fills its code and name pair, and the location is accepted once
                // the process is set.
                host.H.UserEdit(r, "WR_WH_NM", "1120");
                host.H.UserEdit(r, "WR_LC_NM", "1122");
                host.H.UserEdit(r, "PJT_NM", "PJ003");
                host.H.UserEdit(r, "MGMT_NM", "LP02");
                host.H.UserEdit(r, "PLN_NM", "PL2612-03");
                HelpScript.Pick = Pick("CODE", "EQ02");
                host.H.UserHelp(r, "EQUIP_NM");

                Assert.Equal(new[] { "1120", "조립공정", "1122", "조립2라인", "PJ003", "시제품 제작", "LP02", "시험생산", "PL2612-03", "12월 2주 조립계획", "EQ02", "절곡기 2호" },
                    Cells(host.H, r, "WR_WH_CD", "WR_WH_NM", "WR_LC_CD", "WR_LC_NM", "PJT_CD", "PJT_NM", "MGMT_CD", "MGMT_NM", "PLN_CD", "PLN_NM", "EQUIP_CD", "EQUIP_NM"));

                HelpScript.Pick = t => null;
                host.H.UserEdit(r, "EQUIP_NM", "LP01");    // a management code is no equipment
                // The rejected code leaves the earlier equipment in place.
                Assert.Equal("EQ02", host.H[r, "EQUIP_CD"]);
            }
        }

        [Fact]
        public void DetailWarehouseAndLocationHelpsFillTheRowAndClearWhatDependsOnThem()
        {
            using (var host = new PageHost())
            {
                host.Search();
                host.H.UserMoveTo(PageHost.RowOf(host.H, "DOC_CD", "PR2026120001"), "PITEM_CD");
                // A new warehouse fills its code, name and BASELOC_FG "0", and clears the
                // location, location name and lot that belonged to the old one.
                host.D.UserEdit(1, "BASELOC_NM", "1010");
                Assert.Equal(new[] { "1010", "자재창고", "0", "", "", "" }, Cells(host.D, 1, "BASELOC_CD", "BASELOC_NM", "BASELOC_FG", "LOC_CD", "LOC_NM", "LOT_NB"));

                HelpScript.Pick = t => null;
                host.D.UserEdit(1, "LOC_NM", "1111");     // another warehouse's location
                Assert.Equal("", host.D[1, "LOC_CD"]);
                // A location of warehouse 1010 is accepted.
                host.D.UserEdit(1, "LOC_NM", "1012");
                Assert.Equal(new[] { "1012", "자재B구역" }, Cells(host.D, 1, "LOC_CD", "LOC_NM"));
            }
        }

        [Fact]
        public void HeaderLotHelpOffersNonBlankLotsAndTheLotQuantity()
        {
            using (var host = new PageHost())
            {
                // A stock row with a blank lot, which the lot lookup must leave out of its offer.
                AddStock("FG1001", "", "1110", "1111", 99);
                host.Search();
                int r = PageHost.RowOf(host.H, "DOC_CD", "PR2026120004");
                host.H.UserEdit(r, "LOT_NB", "");
                // A quantity of 20 that the lot's own quantity may replace.
                host.H.UserEdit(r, "ITEM_QT", 20);
                string[] offered = null;
                // Records every offered code, then picks F2612-003.
                HelpScript.Pick = t => { offered = t.Rows.Cast<DataRow>().Select(x => x["CODE"].ToString()).ToArray(); return Pick("CODE", "F2612-003")(t); };

                // The question asked on typing a lot gets No, which keeps both the blank lot and
                // the quantity 20.
                IMFrame.Answers.Enqueue(DialogResult.No);
                host.H.UserEdit(r, "LOT_NB", "F2612-003");
                Assert.Equal(new object[] { "", 20m }, new object[] { host.H[r, "LOT_NB"], Dec(host.H, r, "ITEM_QT") });

                IMFrame.Answers.Enqueue(DialogResult.No);
                host.H.UserHelp(r, "LOT_NB");
                Assert.Equal(new object[] { "", 20m }, new object[] { host.H[r, "LOT_NB"], Dec(host.H, r, "ITEM_QT") });

                IMFrame.Answers.Enqueue(DialogResult.Yes);
                // With Yes, the lot is set and ITEM_QT takes the lot's 15 in place of 20; the
                // offer holds a single code, so the blank-lot row was left out.
                host.H.UserHelp(r, "LOT_NB");
                Assert.Equal(new[] { "F2612-003" }, offered);
                Assert.Equal("F2612-003", host.H[r, "LOT_NB"]);
                Assert.Equal(15m, Dec(host.H, r, "ITEM_QT"));
            }
        }

        [Fact]
        public void DetailLotSmallerThanTheUseCutsOrSplitsTheLine()
        {
            using (var host = new PageHost())
            {
                AddStock("RM3001", "", "1110", "1111", 999);
                host.Search();
                host.H.UserMoveTo(PageHost.RowOf(host.H, "DOC_CD", "PR2026120001"), "PITEM_CD");
                string[] offered = null;
                HelpScript.Pick = t => { offered = t.Rows.Cast<DataRow>().Select(x => x["CODE"].ToString()).ToArray(); return Pick("CODE", "L2612-003")(t); };

                // The use of 250 is larger than the 200 the lot holds.
                host.D.UserEdit(1, "USE_QT", 250);
                IMFrame.Answers.Enqueue(DialogResult.No);
                host.D.UserHelp(1, "LOT_NB");
                Assert.Equal(new[] { "L2612-003" }, offered);
                // With No, the line is cut to the lot's 200 and no line is added, so the rows stay
                // at two plus the entry line.
                Assert.Equal(200m, Dec(host.D, 1, "USE_QT"));
                Assert.Equal(3, host.D.RowCount);

                host.D.UserEdit(1, "USE_QT", 260);
                IMFrame.Answers.Enqueue(DialogResult.Yes);
                host.D.UserHelp(1, "LOT_NB");
                Assert.Equal(new[] { "L2612-003", "200" }, new[] { host.D[1, "LOT_NB"].ToString(), Dec(host.D, 1, "USE_QT").ToString("0") });
                Assert.Equal(new[] { "RM3001", "1110", "1111", "" }, Cells(host.D, 3, "CITEM_CD", "BASELOC_CD", "LOC_CD", "LOT_NB"));
                Assert.Equal(60m, Dec(host.D, 3, "USE_QT"));
            }
        }

        [Fact]
        public void TeltarexHeaderComputesInstructedQuantityRateAndAmount()
        {
            using (var host = new PageHost("S2843", "2000"))              // company 2000: 3 places, up
            {
                host.Search("7110", "7111");
                int r = host.H.RowCount;
                HelpScript.Pick = Pick("ITEM_CD", "FG1001");
                host.H.UserHelp(r, "PITEM_CD");
                // Picking FG1001 fills its pack quantity of 40 and a unit price of 1500.
                Assert.Equal(new[] { 40m, 1500m }, new[] { Dec(host.H, r, "PACK_PO_QT"), Dec(host.H, r, "WE_UM") });

                host.H.UserEdit(r, "ITEM_QT", 100);
                host.H.UserEdit(r, "WE_BATCH_QT", 3);
                // WE_QT = 40 × 3 = 120; WE_RT = 100 / 120 × 100 = 83.333…, rounded up to three
                // places as 83.334; WE_AM = ITEM_QT × WE_UM = 100 × 1500.
                Assert.Equal(new[] { 120m, 83.334m, 150000m }, new[] { Dec(host.H, r, "WE_QT"), Dec(host.H, r, "WE_RT"), Dec(host.H, r, "WE_AM") });

                host.H.UserEdit(r, "WE_UM", 1200);
                // A new unit price recomputes the amount: 100 × 1200 = 120000.
                Assert.Equal(120000m, Dec(host.H, r, "WE_AM"));
            }
        }

        [Fact]
        public void TeltarexDetailAmountIsUseTimesItsUnitPrice()
        {
            using (var host = new PageHost("S2843", "2000"))
            {
                host.Search("7110", "7111");
                int r = host.H.RowCount;
                host.H.UserEdit(r, "PITEM_CD", "FG1002");
                // Adding a detail row saves the header first, which gives it a DOC_CD.
                host.D.RequestAddRow();
                Assert.NotEqual("", host.H[r, "DOC_CD"]);
                host.D.UserEdit(host.D.RowCount, "CITEM_CD", "RM3002");
                int d = host.D.RowCount;
                // The material's unit price of 80 is filled in, and its amount is USE_QT × 80, so
                // 12 gives 960.
                Assert.Equal(80m, Dec(host.D, d, "WE_D_UM"));
                host.D.UserEdit(d, "USE_QT", 12);
                Assert.Equal(960m, Dec(host.D, d, "WE_D_AM"));
            }
        }

        [Fact]
        public void EmptyResultDateBecomesTodayWhenTheRowIsLeft()
        {
            using (var host = new PageHost())
            {
                host.Search();
                int r = host.H.RowCount;
                host.H.UserEdit(r, "PITEM_CD", "FG1002");
                // The date stays blank while the row is being edited.
                Assert.Equal("", host.H[r, "DOC_DT"]);
                host.H.UserMoveTo(1, "PITEM_CD");
                // Leaving the row fills today's date and saves it; Single requires exactly one
                // saved row with that item and date.
                Assert.Equal(IMFrame.Dt_TodayShortString, host.H[r, "DOC_DT"]);
                Assert.Single(PageHost.Table("LPRODUCTION").Select("PITEM_CD = 'FG1002' AND DOC_DT = '" + IMFrame.Dt_TodayShortString + "'"));
            }
        }

        [Fact]
        public void EvsaRaAmountsAndTheHeadersWeightedPriceFollowEditsAndDeletes()
        {
            using (var host = new PageHost("N5561"))
            {
                host.Search();
                int h = PageHost.RowOf(host.H, "DOC_CD", "PR2026120001");
                host.H.UserMoveTo(h, "PITEM_CD");
                host.D.UserEdit(1, "EVSARA_UM", 100);             // 60 x 100
                host.D.UserEdit(3, "CITEM_CD", "RM3002");         // last bought at 80
                Assert.Equal(80m, Dec(host.D, 3, "EVSARA_UM"));
                host.D.UserEdit(3, "USE_QT", 22);
                Assert.Equal(new[] { 6000m, 1760m }, new[] { Dec(host.D, 1, "EVSARA_AM"), Dec(host.D, 3, "EVSARA_AM") });
                Assert.Equal(77.6m, Dec(host.H, h, "EVSARA_UM"));  // 7760 / (60 + 18 + 22)

                host.H.UserMoveTo(h, "PITEM_CD");
                host.D.UserMoveTo(1, "CITEM_CD");
                host.D.Focus();
                host.D.UserCheck(1, "S");
                IMFrame.Answers.Enqueue(DialogResult.Yes);
                host.Page.RunToolBar("Delete");
                Assert.Equal(1760m / 40m, Dec(host.H, h, "EVSARA_UM"));  // 1760 / (18 + 22)
            }
        }

        [Fact]
        public void BrinoTiaConvertsBetweenCountAndWeightWithTheQuantityRounding()
        {
            using (var host = new PageHost("N4457"))                      // company 1000: 2 places, down
            {
                host.Search();
                int r = host.H.RowCount;
                host.H.UserEdit(r, "PITEM_CD", "FG1002");
                Assert.Equal(new[] { "1.2", "KG" }, new[] { Dec(host.H, r, "WEIGHT_QT").ToString("0.#"), host.H[r, "WEIGHT_UM"].ToString() });
                host.H.UserEdit(r, "ITEM_QT", 10);
                Assert.Equal(8.33m, Dec(host.H, r, "CUST_QT"));   // 10 / 1.2 = 8.333
                // Going the other way, the count is multiplied by WEIGHT_QT and rounded down to
                // two places: 3.33 × 1.2.
                host.H.UserEdit(r, "CUST_QT", 3.33m);
                Assert.Equal(3.99m, Dec(host.H, r, "ITEM_QT"));   // 3.996
            }
        }

        [Fact]
        public void LansazoQuantityIsLengthTimesCountAndItsUpdateKeepsTheCount()
        {
            using (var host = new PageHost("S6039"))
            {
                host.Search();
                int r = host.H.RowCount;
                HelpScript.Pick = Pick("ITEM_CD", "FG1002");
                host.H.UserHelp(r, "PITEM_CD");
                // The item supplies a length of 0.8 per count.
                Assert.Equal(0.8m, Dec(host.H, r, "KWCABLE_LENGTH_QT"));
                host.H.UserEdit(r, "KWCABLE_CUST_QT", 4);
                // ITEM_QT is length × count: 0.8 × 4 = 3.2.
                Assert.Equal(3.2m, Dec(host.H, r, "ITEM_QT"));

                // Leaving the row saves it, which gives it the DOC_CD read next.
                host.H.UserMoveTo(1, "PITEM_CD");
                string doc = host.H[r, "DOC_CD"].ToString();
                host.H.UserEdit(r, "KWCABLE_CUST_QT", 5);
                host.H.UserMoveTo(1, "PITEM_CD");
                DataRow saved = PageHost.Table("LPRODUCTION").Select("DOC_CD = '" + doc + "'").Single();
                // The saved row holds the new count of 5 and ITEM_QT 0.8 × 5 = 4.
                Assert.Equal(new[] { 5m, 4m }, new[] { (decimal)saved["CUST_QT"], (decimal)saved["ITEM_QT"] });
            }
        }

        [Fact]
        public void LorvomexMaterialUrlIsFilledDrawnAsALinkAndOpenedOnDoubleClick()
        {
            using (var host = new PageHost("N6392"))
            {
                host.Search();
                host.H.UserMoveTo(PageHost.RowOf(host.H, "DOC_CD", "PR2026120001"), "PITEM_CD");
                // Entering the item fills URL from that item.
                host.D.UserEdit(3, "CITEM_CD", "RM3001");
                Assert.Equal("http://docs.example.com/items/RM3001.pdf", host.D[3, "URL"]);

                // The frame is widened and pending messages are processed before the grid is
                // drawn.
                host.Frame.Width = 2400;
                Application.DoEvents();
                // The detail grid must hold exactly one DataGridView child.
                var view = host.D.Controls.OfType<DataGridView>().Single();
                using (var bmp = new System.Drawing.Bitmap(view.Width, view.Height))
                {
                    view.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height));
                    bool blue = false;
                    // Both loops stop at the first strongly blue pixel, taken as the drawn link.
                    for (int x = 0; x < bmp.Width && !blue; x++)
                        for (int y = 0; y < bmp.Height && !blue; y++)
                        {
                            var c = bmp.GetPixel(x, y);
                            blue = c.B > 200 && c.R < 80 && c.G < 80;
                        }
                    Assert.True(blue);
                }

                // Clearing LastUrl first means only the double-click can set the URL checked
                // below.
                Selneza.Asp.Windows.Base.Functions.LastUrl = null;
                host.D.UserDoubleClick(3, "URL");
                Assert.Equal("http://docs.example.com/items/RM3001.pdf", Selneza.Asp.Windows.Base.Functions.LastUrl);
            }
        }

        [Fact]
        public void LotNumberIsEditableOnlyForLotItemsAndMustComeBeforeMovingPastIt()
        {
            using (var host = new PageHost())
            {
                host.Search();
                int r = host.H.RowCount;
                host.H.UserEdit(r, "DOC_DT", "20261214");
                host.H.UserEdit(r, "PITEM_CD", "FG1002");
                // FG1002 keeps no lots, so the lot is refused with the message checked below, and
                // moving on is allowed.
                host.H.UserEdit(r, "LOT_NB", "X1");
                Assert.Equal("", host.H[r, "LOT_NB"]);
                Assert.Contains("해당 품목은 LOT 품목이 아닙니다.", IMFrame.Shown);
                host.H.UserMoveTo(r, "PJT_NM");
                Assert.Equal("PJT_NM", host.H.Cols[host.H.Col].Name);

                host.H.UserEdit(r, "PITEM_CD", "FG1001");
                host.H.UserMoveTo(r, "PJT_NM");
                Assert.Equal("PITEM_CD", host.H.Cols[host.H.Col].Name);   // no lot yet: stays left of LOT_NB
                // Once a lot is entered, the move to PJT_NM is allowed.
                host.H.UserEdit(r, "LOT_NB", "F2612-003");
                host.H.UserMoveTo(r, "PJT_NM");
                Assert.Equal(new[] { "F2612-003", "PJT_NM" }, new[] { host.H[r, "LOT_NB"].ToString(), host.H.Cols[host.H.Col].Name });

                host.H.UserMoveTo(PageHost.RowOf(host.H, "DOC_CD", "PR2026120001"), "PITEM_CD");
                host.D.UserEdit(2, "LOT_NB", "L2612-003");   // RM3003 keeps no lots
                // The detail refuses a lot for a non-lot item as well.
                Assert.Equal("", host.D[2, "LOT_NB"]);
            }
        }

        [Fact]
        public void ObbelixRowsEnteredByAssemblyAreLockedButForTheirCheckBox()
        {
            using (var host = new PageHost("S5506"))
            {
                // Marks the result and its lines as entered by assembly, in both tables, before
                // the search loads them.
                foreach (string table in new[] { "LPRODUCTION", "LPRODUCTION_D" })
                    foreach (DataRow row in PageHost.Table(table).Select("DOC_CD = 'PR2026120001'"))
                        row["CTRL_YN_S5506"] = "1";
                host.Search();
                int h = PageHost.RowOf(host.H, "DOC_CD", "PR2026120001");
                host.H.UserEdit(h, "REMARK_DC", "수정");
                host.H.UserCheck(h, "S");
                host.D.UserEdit(1, "USE_QT", 5);
                host.D.UserCheck(1, "S");
                // The edits are refused, so the remark keeps its text and the use stays at 60, yet
                // both check boxes are set.
                Assert.Equal(new object[] { "1차 가공", true, 60m, true },
                    new object[] { host.H[h, "REMARK_DC"], host.H.GetCellCheck(h, "S"), Dec(host.D, 1, "USE_QT"), host.D.GetCellCheck(1, "S") });

                int other = PageHost.RowOf(host.H, "DOC_CD", "PR2026120003");
                host.H.UserEdit(other, "REMARK_DC", "수정");
                // A result that is not marked still accepts the edit.
                Assert.Equal("수정", host.H[other, "REMARK_DC"]);
            }
        }
    }
}
