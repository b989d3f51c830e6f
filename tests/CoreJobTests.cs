/*
 * Tests of searching, adding and saving, deleting and closing for the default customization. They
 * read the LPRODUCTION and LPRODUCTION_D tables directly to check what was saved. Answers to
 * prompts are queued in IMFrame.Answers before the action that asks. Which grid Delete acts on
 * follows focus, set through the Focus helper.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using Xunit;
using IMFrame = Selneza.Asp.Windows.Base.IGlobal.IMFrame;

namespace MFB0015.Tests
{
    /// <summary>Search, add and save, delete and close for the default customization.</summary>
    public class CoreJobTests
    {
        private static DataRow[] Lines(string doc)
        {
            return PageHost.Table("LPRODUCTION_D").Select("DOC_CD = '" + doc + "'", "USE_SQ");
        }

        private static DataRow Result(string doc)
        {
            // This returns null once the result row is gone, which the delete tests rely on.
            return PageHost.Table("LPRODUCTION").Select("DOC_CD = '" + doc + "'").FirstOrDefault();
        }

        private static void Focus(PageHost host, Control control)
        {
            // The frame is activated first so that Focus takes effect. DoEvents then lets the
            // focus change be processed before the next action.
            host.Frame.Activate();
            control.Focus();
            Application.DoEvents();
        }

        [Fact]
        public void SearchListsTheResultsWithABlankEntryRowAndTheLinesOfTheRowMovedTo()
        {
            using (var host = new PageHost())
            {
                host.Search();
                Assert.Empty(IMFrame.Shown);
                // Seven results plus the blank entry row make eight rows. The entry row has no
                // DOC_CD and no check state.
                Assert.Equal(8, host.H.RowCount);
                Assert.Equal("PR2026120001", host.H[1, "DOC_CD"]);
                Assert.Equal("", host.H[8, "DOC_CD"]);
                Assert.Equal(CHECK_STATE.NONE, host.H.GetCheckState(8));
                host.H.UserMoveTo(1, "DOC_DT");
                // The lines of row 1 end with a blank row of their own.
                Assert.Equal(new[] { "RM3001", "RM3003", "" }, Enumerable.Range(1, host.D.RowCount).Select(r => host.D[r, "CITEM_CD"].ToString()));
                host.H.UserMoveTo(2, "DOC_DT");
                Assert.Equal("PR2026120003", host.D[1, "DOC_CD"]);
                Assert.Equal("SF2002", host.D[1, "CITEM_CD"]);
            }
        }

        [Fact]
        public void AnEmptyRequiredConditionIsNamedAndNothingIsSearched()
        {
            using (var host = new PageHost())
            {
                host.Search("1110", "");
                // The message is the empty control's label followed by the required-input suffix.
                Assert.Equal(host.Field<L_Text_Button_Text>("oLOC_CD").Label.Text + "은(는) 필수 입력값 입니다.", IMFrame.Shown.Single());
                host.Search("", "");
                // With both conditions empty, the warehouse is named first. The grid stays with no
                // data rows either time.
                Assert.StartsWith(host.Field<L_Text_Button_Text>("oBASELOC_CD").Label.Text, IMFrame.Shown.Last());
                Assert.Equal(0, host.H.Rows.Count - host.H.Rows.Fixed);
            }
        }

        [Fact]
        public void AnAddedResultAndItsLinesAreSavedAndFoundByTheNextSearch()
        {
            using (var host = new PageHost())
            {
                host.Search();
                host.Page.RunToolBar("Insert");
                int r = host.H.RowCount;
                // Insert fills the warehouse and department from the conditions and the user.
                Assert.Equal("1110", host.H[r, "BASELOC_CD"]);
                Assert.Equal("D100", host.H[r, "DEPT_CD"]);
                host.H.UserEdit(r, "DOC_DT", "20261215");
                host.H.UserEdit(r, "PITEM_CD", "FG1002");
                Assert.Equal("제어반 B형", host.H[r, "ITEM_NM"]);
                Assert.Equal("EA", host.H[r, "UNIT_DC"]);
                // Entering the item does not save the row yet. The cursor stays on row r and
                // DOC_CD is still empty.
                Assert.Equal(new object[] { r, "" }, new object[] { host.H.Row, host.H[r, "DOC_CD"] });  // stays on the new line, unsaved
                host.H.UserEdit(r, "ITEM_QT", "5");
                // Moving off the row saves it and assigns a DOC_CD.
                host.H.UserMoveTo(r - 1, "DOC_DT");                       // leaving the row saves it
                string doc = host.H[r, "DOC_CD"].ToString();
                Assert.StartsWith("PR2026", doc);
                Assert.Equal(5m, Result(doc)["ITEM_QT"]);
                host.H.UserMoveTo(r, "DOC_DT");
                host.D.UserEdit(1, "CITEM_CD", "RM3002");
                // Codes are typed into the BASELOC_NM and LOC_NM cells.
                host.D.UserEdit(1, "BASELOC_NM", "1110");
                host.D.UserEdit(1, "LOC_NM", "1111");
                host.D.UserEdit(1, "USE_QT", "3");
                host.D.RequestAddRow();
                host.D.UserEdit(2, "CITEM_CD", "RM3003");
                host.D.UserEdit(2, "USE_QT", "4");
                // Adding a header row saves the two lines, sets DETAIL_YN to "1", and numbers
                // USE_SQ 1 and 2.
                host.H.RequestAddRow();
                Assert.Equal("1", Result(doc)["DETAIL_YN"]);
                Assert.Equal(new[] { "RM3002", "RM3003" }, Lines(doc).Select(l => l["CITEM_CD"].ToString()));
                Assert.Equal(new[] { 1m, 2m }, Lines(doc).Select(l => (decimal)l["USE_SQ"]));
                Assert.Empty(IMFrame.Shown);

                host.Search();
                int found = PageHost.RowOf(host.H, "DOC_CD", doc);
                host.H.UserMoveTo(found, "DOC_DT");
                // TrimEnd drops the trailing decimal zeros, so a stored "4.000" reads as "4".
                Assert.Equal("4", host.D[2, "USE_QT"].ToString().TrimEnd('0', '.'));
            }
        }

        [Fact]
        public void SearchingAfterAnEditAsksAndSavesTheResult()
        {
            using (var host = new PageHost())
            {
                host.Search();
                host.H.UserEdit(4, "ITEM_QT", "13");
                // The Yes is queued before Search, which asks whether to save the edited row.
                IMFrame.Answers.Enqueue(DialogResult.Yes);
                host.Search();
                Assert.Single(IMFrame.Shown);
                Assert.Equal(13m, Result("PR2026120005")["ITEM_QT"]);
                Assert.Equal("13", host.H[4, "ITEM_QT"].ToString().TrimEnd('0', '.'));
            }
        }

        [Fact]
        public void SavingAResultAnotherUserDeletedShowsTheConflictAndReloads()
        {
            using (var host = new PageHost())
            {
                host.Search();
                host.H.UserEdit(4, "ITEM_QT", "13");
                // The row is removed behind the page, so the save finds it missing.
                PageHost.Table("LPRODUCTION").Rows.Remove(Result("PR2026120005"));
                IMFrame.Answers.Enqueue(DialogResult.Yes);
                host.Search();
                Assert.StartsWith("Result PR2026120005 no longer exists.", IMFrame.Shown.Last());
                // The reload drops PR2026120005, and PR2026120006 moves up into row 4.
                Assert.Equal(-1, PageHost.RowOf(host.H, "DOC_CD", "PR2026120005"));
                Assert.Equal("PR2026120006", host.H[4, "DOC_CD"]);
            }
        }

        [Fact]
        public void DeleteRemovesACheckedLineAloneAndACheckedResultWithItsLines()
        {
            using (var host = new PageHost())
            {
                host.Search();
                host.H.UserMoveTo(1, "DOC_DT");
                Focus(host, host.D);
                host.Page.RunToolBar("Delete");
                // With no line checked, Delete only shows this message and deletes nothing.
                Assert.Equal("삭제할 행을 선택해 주십시오.", IMFrame.Shown.Single());

                host.D.UserCheck(2, "S");
                IMFrame.Answers.Enqueue(DialogResult.Yes);
                host.Page.RunToolBar("Delete");
                // Only the checked line (RM3003) goes. Its result stays.
                Assert.Equal(new[] { "RM3001" }, Lines("PR2026120001").Select(l => l["CITEM_CD"].ToString()));
                Assert.NotNull(Result("PR2026120001"));

                host.H.UserCheck(2, "S");
                Focus(host, host.H);
                IMFrame.Answers.Enqueue(DialogResult.Yes);
                host.Page.RunToolBar("Delete");
                // Deleting the result also removes its lines.
                Assert.Null(Result("PR2026120003"));
                Assert.Empty(Lines("PR2026120003"));
                host.Search();
                Assert.Equal(-1, PageHost.RowOf(host.H, "DOC_CD", "PR2026120003"));
            }
        }

        [Fact]
        public void TeltarexDeletesACheckedResultWithoutTheSubtotalPrompt()
        {
            using (var host = new PageHost("S2843"))
            {
                host.Search();
                int r = PageHost.RowOf(host.H, "DOC_CD", "PR2026120004");
                host.H.UserCheck(r, "S");
                Focus(host, host.H);
                IMFrame.Answers.Enqueue(DialogResult.Yes);
                host.Page.RunToolBar("Delete");
                // One confirmation is shown, and the result is gone.
                Assert.Single(IMFrame.Shown);
                Assert.Null(Result("PR2026120004"));

                int subtotal = PageHost.RowOf(host.H, "TYP", "2");
                DataRow kept = host.H.GetDataRow(subtotal);
                host.H.UserCheck(subtotal, "S");
                host.H.UserCheck(PageHost.RowOf(host.H, "DOC_CD", "PR2026120005"), "S");
                IMFrame.Answers.Enqueue(DialogResult.Yes);
                IMFrame.Answers.Enqueue(DialogResult.Yes);
                host.Page.RunToolBar("Delete");
                // The count runs on from the earlier 1, so this Delete showed two messages. The
                // subtotal row's DataRow is left unchanged.
                Assert.Equal(3, IMFrame.Shown.Count);
                Assert.Null(Result("PR2026120005"));
                Assert.Equal(DataRowState.Unchanged, kept.RowState);
            }
        }

        [Fact]
        public void CloseFromAGridFirstMovesToTheConditionsThenCloses()
        {
            using (var host = new PageHost())
            {
                host.Search();
                Focus(host, host.H);
                Assert.NotNull(host.Page.FocusedGrid);
                // The first close only moves focus off the grid and returns false. The second
                // close returns true.
                Assert.False(host.Page.RunClose());
                Assert.Null(host.Page.FocusedGrid);
                Assert.True(host.Page.RunClose());
            }
        }
    }
}
