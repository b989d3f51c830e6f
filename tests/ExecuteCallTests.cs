/*
 * Tests how the page opens when another page calls it with a grid row. Call builds a one-row
 * DataTable of the columns that caller passes and wraps the row in PageCallArgs. The call reaches
 * a new page through PageHost's call argument, or an open page through ExecuteCall. AssertOpenedAt
 * checks that both grids end on the called result and its line with sequence 2, and the last test
 * shows that blank places stop the search with a message.
 */
using System.Data;
using Selneza.Asp.Pages.Common.BPM;
using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.BpControls;
using Xunit;
using IMFrame = Selneza.Asp.Windows.Base.IGlobal.IMFrame;

namespace MFB0015.Tests
{
    /// <summary>Another page opens MFB0015 at a result and one of its material lines.</summary>
    public class ExecuteCallTests
    {
        /// <summary>The call another page makes from its grid row (a result's line, as the server lists it).</summary>
        private static PageCallArgs Call(string doc, string date, decimal useSq, string baseloc = "1110", string loc = "1111")
        {
            // Columns added by name alone hold strings; only USE_SQ is typed decimal, so it
            // compares equal to the grid's 2m.
            DataTable t = new DataTable();
            foreach (string c in new[] { "CO_CD", "DIV_CD", "DEPT_CD", "EMP_CD", "BASELOC_CD", "LOC_CD", "DOC_DT", "DOC_CD" }) t.Columns.Add(c);
            t.Columns.Add("USE_SQ", typeof(decimal));
            // Values follow the order of the columns, with useSq last; company and division are
            // fixed at "1000".
            t.Rows.Add("1000", "1000", "D100", "E001", baseloc, loc, date, doc, useSq);
            // The called page gets the DataRow itself and reads its values by column name.
            return new PageCallArgs(new OpenEditMenuInFlexGrid.PageCalledParam(t.Rows[0]));
        }

        private static void AssertOpenedAt(PageHost host, string doc, string item)
        {
            // The header's current row must be the called result.
            Assert.Equal(doc, host.H[host.H.Row, "DOC_CD"]);
            Assert.Equal(doc, host.D[host.D.Row, "DOC_CD"]);
            // Equal compares as object here, so the cell must hold the decimal 2, not an int or a
            // string.
            Assert.Equal(2m, host.D[host.D.Row, "USE_SQ"]);
            Assert.Equal(item, host.D[host.D.Row, "CITEM_CD"]);
        }

        [Fact]
        public void ANewPageOpensAtTheCalledResultAndLine()
        {
            using (var host = new PageHost(call: Call("PR2026120003", "20261203", 2)))
            {
                Assert.Empty(IMFrame.Shown);
                // The place condition takes the row's BASELOC_CD, and the date condition below
                // takes its DOC_DT unchanged.
                Assert.Equal("1110", host.Field<L_Text_Button_Text>("oBASELOC_CD").AControlText);
                Assert.Equal("20261203", host.Field<L_Date_Date>("oDOC_DT").AControlText);
                AssertOpenedAt(host, "PR2026120003", "RM3002");
            }
        }

        [Fact]
        public void AnOpenPageClearsItsFiltersAndMovesToTheCalledLine()
        {
            using (var host = new PageHost())
            {
                // A lot filter that matches nothing, so the call visibly has to clear it.
                host.Field<L_Text>("oLOT_NB").AControlText = "NO-SUCH-LOT";
                host.Search("1120", "1121");
                host.Page.ExecuteCall(Call("PR2026120001", "20261201", 2));
                Assert.Equal("", host.Field<L_Text>("oLOT_NB").AControlText);
                // The location condition takes the call's default "1111" in place of the earlier
                // search's "1121".
                Assert.Equal("1111", host.Field<L_Text_Button_Text>("oLOC_CD").AControlText);
                AssertOpenedAt(host, "PR2026120001", "RM3003");
            }
        }

        [Fact]
        public void ArgumentsThatCannotFillTheConditionsShowTheErrorAndSearchNothing()
        {
            using (var host = new PageHost(call: Call("PR2026120001", "20261201", 2, baseloc: "", loc: "")))
            {
                // The error message must name the place field's label.
                Assert.Contains(IMFrame.Shown, m => m.Contains(host.Field<L_Text_Button_Text>("oBASELOC_CD").Label.Text));
                // Row -1 means no current row, and no data rows are left besides the fixed ones.
                Assert.Equal(-1, host.H.Row);
                Assert.Equal(0, host.H.Rows.Count - host.H.Rows.Fixed);
            }
        }
    }
}
