/*
 * Checks, for each customization code and company, which optional header and detail columns the
 * page keeps, which toolbar buttons and condition fields it shows, and that a search then raises
 * no message. Kept filters an optional column list against a grid's columns, so each case's
 * expected string is that subset in list order, joined by single spaces. Shows tests a toolbar
 * button by key. Each case opens its own PageHost in a using block, and a few cases first try a
 * behaviour that only their customization has.
 */
using System.Linq;
using System.Windows.Forms;
using Selneza.Asp.Windows.Base.IGlobal;
using Selneza.Asp.Windows.BpControls;
using Xunit;

namespace MFB0015.Tests
{
    public class CustomizationTests
    {
        // Columns some customization keeps and the Package layout drops.
        private static readonly string[] OptionalH = ("CUST_QT WEIGHT_UM QC_FG CUST_FG USER_DEF_DC1 P_NUMBER STATUS_FG EVSARA_UM CUST_NB "
            + "WR_WH_NM WR_LC_NM TIME_FG WORKING_TIME WORKING_PERSON TROUBLE_TIME TROUBLE_DC WE_BATCH_QT WE_QT WE_UM WE_RT WE_AM "
            + "USER_DEF_DC1_NM KWCABLE_LENGTH_QT KWCABLE_CUST_QT").Split(' ');
        /// <summary>
        /// Detail-grid counterpart of OptionalH; each case's fourth string is checked against D
        /// through this list.
        /// </summary>
        private static readonly string[] OptionalD = "CUST_NB EVSARA_UM EVSARA_AM WE_D_UM WE_D_AM URL".Split(' ');

        /// <summary>
        /// The result follows the order of the optional list, not the grid's column order, so
        /// expected strings must be written in list order; a grid keeping none of them gives an
        /// empty string.
        /// </summary>
        private static string Kept(Selneza.Asp.Windows.OneControls.FlexGrids.FlexGrid grid, string[] optional)
        {
            return string.Join(" ", optional.Where(c => grid.Cols.Contains(c)));
        }

        private static bool Shows(PageHost host, string button)
        {
            // A button that is present but disabled still counts as shown; only a key the toolbar
            // does not hold gives null here.
            return host.Frame.ToolBar.Items[button] != null;
        }

        [Fact]
        public void EachCustomizationOpensWithTheColumnsAndButtonsItKeepsAndSearchesWithoutAMessage()
        {
            // code, company, header columns kept, detail columns kept
            string[][] cases = {
                new[] { "", "1000", "", "" },
                new[] { "0260", "1000", "QC_FG WR_WH_NM WR_LC_NM", "" },
                new[] { "38345", "1000", "WR_WH_NM WR_LC_NM", "" },
                new[] { "N4162", "1100", "CUST_FG", "CUST_NB" },
                new[] { "N4457", "1000", "CUST_QT WEIGHT_UM", "" },
                new[] { "0290", "1000", "WR_WH_NM WR_LC_NM", "" },
                new[] { "N7329", "1000", "USER_DEF_DC1 P_NUMBER STATUS_FG", "" },
                new[] { "N5561", "1000", "EVSARA_UM", "EVSARA_UM EVSARA_AM" },
                new[] { "N5490", "1000", "CUST_NB", "" },
                new[] { "30317", "1000", "USER_DEF_DC1_NM", "" },
                new[] { "S1372", "1000", "TIME_FG WORKING_TIME WORKING_PERSON TROUBLE_TIME TROUBLE_DC", "" },
                new[] { "S2843", "1000", "WE_BATCH_QT WE_QT WE_UM WE_RT WE_AM", "WE_D_UM WE_D_AM" },
                new[] { "N6392", "1000", "", "URL" },
                new[] { "S6039", "1000", "KWCABLE_LENGTH_QT KWCABLE_CUST_QT", "" },
            };
            // Cases run in turn in one test, so the first failing assertion stops the loop and
            // later codes are not checked.
            foreach (string[] c in cases)
            {
                using (var host = new PageHost(c[0], c[1]))
                {
                    // The failure text carries the columns actually found, so a mismatch shows the
                    // real list next to the code.
                    Assert.True(c[2] == Kept(host.H, OptionalH), c[0] + ": " + Kept(host.H, OptionalH));
                    Assert.True(c[3] == Kept(host.D, OptionalD), c[0] + ": " + Kept(host.D, OptionalD));
                    // No footer may hold the raw column name EVSARA_AM, and the caption string
                    // checked here must appear in the N5561 footer and in no other.
                    Assert.True(!host.D.FooterText.Contains("EVSARA_AM") && (c[0] == "N5561") == host.D.FooterText.Contains("사용금액"), c[0] + " footer " + host.D.FooterText);
                    // For N5490 both buttons must be present; for every other code at least one of
                    // the two must be absent.
                    Assert.True((c[0] == "N5490") == (Shows(host, "btnISU") && Shows(host, "btnBulkInset")), c[0] + " ISU/Bulk");
                    Assert.True((c[0] == "S1372") == Shows(host, "btnTIME"), c[0] + " Time");
                    // Only 38345 shows the plan field and hides the flag combo; a null Parent
                    // means the control was never placed on the form.
                    bool tag = c[0] == "38345";
                    Assert.True(tag == (host.Field<L_Text_Button_Text>("oPLN_CD").Parent != null), c[0] + " plan");
                    Assert.True(tag == (host.Field<L_Combo>("oBASELOC_FG").Parent == null), c[0] + " flag");
                    if (tag) Assert.Equal("실적창고", host.Field<L_Text_Button_Text>("oBASELOC_CD").LabelText);
                    // Setting the flag to "2" renames WR_WH_NM and makes WR_LC_NM a required
                    // column. The flag goes back before the search so that it runs under the
                    // default.
                    if (c[0] == "0260")
                    {
                        host.Field<L_Combo>("oBASELOC_FG").SelectedValue = "2";
                        Assert.Equal("입고창고", host.H.Cols["WR_WH_NM"].Caption);
                        Assert.Contains("WR_LC_NM", host.H.GetNotNullColumn());
                        host.Field<L_Combo>("oBASELOC_FG").SelectedValue = "1";  // its default flag
                        host.Search();
                    }
                    else if (c[0] == "N5490")
                    {
                        // ISU starts disabled, and only setting the flag to "0" enables both
                        // buttons.
                        Assert.False(host.Frame.ToolBar.Items["btnISU"].Enabled);
                        host.Field<L_Combo>("oBASELOC_FG").SelectedValue = "0";
                        Assert.True(host.Frame.ToolBar.Items["btnISU"].Enabled && host.Frame.ToolBar.Items["btnBulkInset"].Enabled);
                        host.Search("1020", "1021");
                    }
                    else if (c[0] == "N7329")
                    {
                        // GetDisplayText reads the combo's shown text rather than the stored
                        // STATUS_FG code.
                        host.Search();
                        Assert.Equal("주간정상", host.H.GetDisplayText(PageHost.RowOf(host.H, "DOC_CD", "PR2026120001"), "STATUS_FG"));
                    }
                    else if (c[0] == "N4162")
                    {
                        // This customization renames the detail's place and lot columns.
                        Assert.Equal("사용공정", host.D.Cols["BASELOC_NM"].Caption);
                        Assert.Equal("LOT NO", host.D.Cols["LOT_NB"].Caption);
                        host.Search("6110", "6111");
                    }
                    else
                    {
                        host.Search();
                    }
                    // IMFrame.Shown collects the messages the page shows; any entry fails the case
                    // and is listed in the failure text.
                    Assert.True(IMFrame.Shown.Count == 0, c[0] + ": " + string.Join(" / ", IMFrame.Shown));
                    // RowCount above 1 means the search filled at least one result row besides the
                    // blank entry line, and the cursor must end on the last row.
                    Assert.True(host.H.RowCount > 1 && host.H.IsLastRow, c[0]);
                }
            }
        }
    }
}
