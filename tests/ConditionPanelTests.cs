/*
 * Tests of the conditions panel above the grids. They cover the flag combo, the warehouse and
 * location helps, a change of division, the names bound at open, and the Enter key searching.
 * Helps are driven through HelpScript.Pick, which sees the rows a help lists and returns the rows
 * to pick. The flag is written to MFB0015.ini in the host's ini folder, so a second host on the
 * same folder shows it restored.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using Selneza.Asp.Windows.Base.TitleBar;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.OneControls.OneGrids;
using Selneza.Asp.Windows.OneControls.OneGrids.Events;
using StandIn.Lookups;
using Xunit;
using IMFrame = Selneza.Asp.Windows.Base.IGlobal.IMFrame;

namespace MFB0015.Tests
{
    /// <summary>The conditions panel: flag combo, warehouse/location helps, division change, auto-bind, Enter.</summary>
    public class ConditionPanelTests
    {
        /// <summary>
        /// Wh, Lc and Flag read the panel's private controls through PageHost.Field.
        /// </summary>
        private static L_Text_Button_Text Wh(PageHost h) { return h.Field<L_Text_Button_Text>("oBASELOC_CD"); }
        private static L_Text_Button_Text Lc(PageHost h) { return h.Field<L_Text_Button_Text>("oLOC_CD"); }
        private static L_Combo Flag(PageHost h) { return h.Field<L_Combo>("oBASELOC_FG"); }

        /// <summary>Opens a help as the button does; the codes it listed, and picks code (null: cancel).</summary>
        private static string[] Help(L_Text_Button_Text control, string code)
        {
            // listed stays null when the help never opens, such as a location help with no
            // warehouse set.
            string[] listed = null;
            HelpScript.Pick = rows =>
            {
                listed = rows.Rows.Cast<DataRow>().Select(r => r["CODE"].ToString()).ToArray();
                // A null return cancels the help. Otherwise the row whose CODE matches is picked.
                return code == null ? null : rows.Select("CODE = '" + code + "'");
            };
            control.ShowHelp();
            // Pick is reset so that later helps in the same test are not answered by this script.
            HelpScript.Pick = null;
            return listed;
        }

        [Fact]
        public void AFlagChangeRelabelsRebuildsTheLayoutAndTheNextStartOpensWithIt()
        {
            string dir = PageHost.NewFolder();
            using (var h = new PageHost(iniDir: dir))
            {
                Assert.Equal("실적공정", Wh(h).LabelText);
                Assert.False(h.H.Cols.Contains("WR_WH_NM"));
                Flag(h).SelectedValue = "0";
                Assert.Equal("실적창고", Wh(h).LabelText);
                Assert.Equal("실적장소", Lc(h).LabelText);
                // The grid's UniqueID takes the flag value, so flag 0 gives "_flexH_0_Type". The
                // layout is rebuilt, and it now includes a WR_WH_NM column.
                Assert.Equal("_flexH_0_Type", h.H.UniqueID);
                Assert.True(h.H.Cols.Contains("WR_WH_NM"));
                // The flag is written to the ini file when it changes, not when the page closes.
                Assert.Contains("BASELOC_FG=0", File.ReadAllText(Path.Combine(dir, "MFB0015.ini")));
            }
            using (var h = new PageHost(iniDir: dir))
            {
                // A new host on the same folder opens with flag 0 already applied to the labels
                // and the layout.
                Assert.Equal("0", Flag(h).SelectedValue);
                Assert.Equal("실적창고", Wh(h).LabelText);
                Assert.Equal("실적장소", Lc(h).LabelText);
                Assert.True(h.H.Cols.Contains("WR_WH_NM"));
            }
        }

        [Fact]
        public void AFlagChangeKeepsTheTimeMapOfRenvotix()
        {
            using (var h = new PageHost("S1372"))
            {
                Flag(h).SelectedValue = "2";
                h.Search("1210", "1211");
                // After the flag change rebuilt the layout, TIME_FG "1" must still be shown
                // through its display text.
                h.H[h.H.RowCount, "TIME_FG"] = "1";
                Assert.Equal("야간", h.H.GetDisplayText(h.H.RowCount, "TIME_FG"));
            }
        }

        [Fact]
        public void IssueAndBulkButtonsAreOnlyEnabledOnTheWarehouseFlag()
        {
            using (var h = new PageHost("N5490"))
            {
                var isu = h.Field<ButtonVS>("btnISU");
                var bulk = h.Field<ButtonVS>("btnBulkInset");
                Assert.False(isu.Enabled);
                Flag(h).SelectedValue = "0";
                // Both buttons are checked together when the flag is "0", and both must be off
                // when it is "1".
                Assert.True(isu.Enabled && bulk.Enabled);
                Flag(h).SelectedValue = "1";
                Assert.False(isu.Enabled || bulk.Enabled);
            }
        }

        [Fact]
        public void HelpsListTheEmployeesPlacesOfTheFlagAndTheWarehousesLocations()
        {
            using (var h = new PageHost())
            {
                Assert.Null(Help(Lc(h), null));                          // no warehouse: no location help
                // The default flag lists 1110 and 1120. Picking 1120 also fills in its default
                // location, 1121.
                Assert.Equal(new[] { "1110", "1120" }, Help(Wh(h), "1120"));
                Assert.Equal("1121", Lc(h).AControlText);                // the new process's default location
                Assert.Equal(new[] { "1121", "1122" }, Help(Lc(h), null));
                Flag(h).SelectedValue = "0";
                // Changing the flag clears the warehouse, because the old code belongs to the
                // other list.
                Assert.Equal("", Wh(h).AControlText);
                Assert.Equal(new[] { "1010", "1020" }, Help(Wh(h), null));
                Flag(h).SelectedValue = "2";
                Assert.Equal(new[] { "1210" }, Help(Wh(h), null));
            }
        }

        [Fact]
        public void ANewDivisionClearsWarehouseAndLocation()
        {
            // grant "1" is what enables the division control, as the next assertions check.
            using (var h = new PageHost(grant: "1"))
            {
                var div = h.Field<L_Text_Button_Text>("oDIV_CD");
                Help(Wh(h), "1110");
                Assert.True(div.Enabled);
                Help(div, "5000");
                Assert.Equal("5000", div.AControlText);
                Assert.Equal("", Wh(h).AControlText);
                Assert.Equal("", Lc(h).AControlText);
            }
        }

        [Fact]
        public void AtOpenTheEmployeesOnlyProcessIsFilledIn()
        {
            // User E002 has a single process, 1130, and it is filled in with its name when the
            // page opens.
            using (var h = new PageHost(user: "E002"))
            {
                Assert.Equal("1130", Wh(h).AControlText);
                Assert.Equal("도장공정", Wh(h).CControlText);
            }
        }

        [Fact]
        public void QuanovikBindsWarehouseAndLocationNamesAtOpenAndOnANewDivision()
        {
            string dir = PageHost.NewFolder();
            // The ini file is written before the host starts, so the page opens on flag 0.
            File.WriteAllText(Path.Combine(dir, "MFB0015.ini"), "[MFB0015]\r\nBASELOC_FG=0\r\n");
            using (var h = new PageHost("S0056", grant: "1", iniDir: dir))
            {
                Assert.Equal("1010", Wh(h).AControlText);
                Assert.Equal("자재창고", Wh(h).CControlText);
                Help(h.Field<L_Text_Button_Text>("oDIV_CD"), "5000");
                // A new division binds both codes and their names again: 5040 with location 5041.
                Assert.Equal("5040", Wh(h).AControlText);
                Assert.Equal("지방자재창고", Wh(h).CControlText);
                Assert.Equal("5041", Lc(h).AControlText);
                Assert.Equal("지방자재A구역", Lc(h).CControlText);
            }
        }

        [Fact]
        public void EnterOnTheLastConditionSearches()
        {
            using (var h = new PageHost())
            {
                Help(Wh(h), "1110");
                // Dates are seeded so that the required conditions are all filled before Enter is
                // pressed.
                h.SeedDates();
                var panel = h.Field<OneGrid>("oneGrid1");
                var last = panel.GetEnabledLastControl();
                h.Frame.Activate();
                last.Focus();
                // MoveFocus is private, so it is invoked by reflection with Enter from the last
                // enabled control. Moving past the last control runs the search.
                typeof(OneGrid).GetMethod("MoveFocus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { KeyDirectionEnums.Enter, true });
                Assert.Equal("PR2026120001", h.H[1, "DOC_CD"]);
            }
        }
    }
}
