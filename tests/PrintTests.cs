/*
 * Checks the Print toolbar command and the Excel print helper by loading the XML job each one
 * writes. The tests read its layout, orientation, condition strings, columns and data tables.
 * Printed checks the given documents, prints, asserts that no message appeared and returns the job
 * root. The customer code and company passed to PageHost decide which layout and row order the job
 * gets.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Selneza.Asp.Pages.Common.ExcelPrint;
using Selneza.Asp.Windows.Base.IGlobal;
using Selneza.Asp.Windows.Print;
using Xunit;

namespace MFB0015.Tests
{
    public class PrintTests
    {
        /// <summary>
        /// LastOutputPath is cleared first, so a print that writes nothing fails at XDocument.Load
        /// instead of reading an earlier job.
        /// </summary>
        private static XElement Printed(PageHost host, params string[] docs)
        {
            foreach (string doc in docs)
                host.H.UserCheck(PageHost.RowOf(host.H, "DOC_CD", doc), "S");
            I_PrintHelper.LastOutputPath = null;
            host.Page.RunToolBar("Print");
            Assert.Empty(IMFrame.Shown);
            return XDocument.Load(I_PrintHelper.LastOutputPath).Root;
        }

        /// <summary>
        /// Returns one field's values from a data table element, one per Row in document order.
        /// First throws if a row lacks that field.
        /// </summary>
        private static string[] Field(XElement table, string name)
        {
            return table.Elements("Row").Select(r => r.Elements("Field").First(f => (string)f.Attribute("name") == name).Value).ToArray();
        }

        /// <summary>
        /// Single requires exactly one data table per source number.
        /// </summary>
        private static XElement Source(XElement job, string no)
        {
            return job.Element("DataTables").Elements("DataTable").Single(t => (string)t.Attribute("source") == no);
        }

        [Fact]
        public void PrintHandsTheCheckedResultsWithConditionsAndColumns_AndRefusesWithNothingChecked()
        {
            using (var host = new PageHost())
            {
                host.Search();
                I_PrintHelper.LastOutputPath = null;
                host.Page.RunToolBar("Print");
                // With nothing checked, print shows only the no-row message and writes no job.
                Assert.Equal(new[] { "선택된 로우가 없습니다." }, IMFrame.Shown.ToArray());
                Assert.Null(I_PrintHelper.LastOutputPath);
                // The message list is cleared because Printed asserts that it is empty.
                IMFrame.Shown.Clear();

                XElement job = Printed(host, "PR2026120001", "PR2026120003");
                Assert.Equal("MFB0015_0000.rdf", (string)job.Element("Contents").Element("Content").Attribute("layout"));
                Assert.Equal("Landscape", (string)job.Element("Options").Attribute("orientation"));
                Assert.Contains(job.Element("Strings").Elements(), s => (string)s.Attribute("key") == "@@BASELOC_CD" && ((string)s.Attribute("value")).StartsWith("1110"));
                string[] cols = job.Element("Columns").Elements().Select(c => (string)c.Attribute("name")).ToArray();
                Assert.Contains("PITEM_NM", cols);
                Assert.Contains("CITEM_CD", cols);
                // The check box column S is left out of the columns handed to the layout.
                Assert.DoesNotContain("S", cols);
                XElement data = Source(job, "1");
                Assert.Equal(new[] { "PR2026120001", "PR2026120003" }, Field(data, "DOC_CD").Distinct().ToArray());
                // The detail lines of both checked documents follow in order, four in all.
                Assert.Equal(new[] { "RM3001", "RM3003", "SF2002", "RM3002" }, Field(data, "CITEM_CD"));
            }
        }

        [Fact]
        public void TagPrintGivesEachNewKeyBothBarcodesAndTheMixedRemarks()
        {
            using (var host = new PageHost("38345"))
            {
                host.Search();
                XElement job = Printed(host, "PR2026120001", "PR2026120003");
                Assert.Equal("MFB0015_0100.rdf", (string)job.Element("Contents").Element("Content").Attribute("layout"));
                Assert.Equal("Portrait", (string)job.Element("Options").Attribute("orientation"));
                XElement data = Source(job, "1");
                // Source 2 carries the same documents in the same order as source 1.
                Assert.Equal(Field(data, "DOC_CD"), Field(Source(job, "2"), "DOC_CD"));
                Assert.Equal(new[] { "PR2026120001", "PR2026120003" }, Field(data, "DOC_CD"));
                // The PDF417 text joins the fields with '|' and ends with an empty field.
                Assert.Equal("SF2001|S2612-001|60|20261201|261201|EQ01|", Field(data, "BAR_CODE_PDF417_DATA")[0]);
                foreach (string b64 in Field(data, "BAR_CODE"))
                {
                    // Each BAR_CODE decodes to a bitmap whose first two bytes are "BM" and whose
                    // size field at offset 2 equals the byte count.
                    byte[] bmp = Convert.FromBase64String(b64);
                    Assert.Equal("BM", System.Text.Encoding.ASCII.GetString(bmp, 0, 2));
                    Assert.Equal(BitConverter.ToInt32(bmp, 2), bmp.Length);
                }
                foreach (string b64 in Field(data, "BAR_CODE_PDF417"))
                    Assert.Equal(0x89, Convert.FromBase64String(b64)[0]);
                // Trim removes any padding around the joined remarks before the comparison.
                Assert.Equal("가공공정 12월 1주 가공계획 절곡기 1호 1차 가공", Field(data, "REMARK_TOTAL")[0].Trim());
            }
        }

        [Fact]
        public void TeltarexCompany2000PrintsTheCurrentRowFirstThenTheCheckedRows()
        {
            using (var host = new PageHost("S2843", "2000"))
            {
                host.Search("7110", "7111");
                // The current row is moved to PR2026120015 before printing. That document then
                // leads the data and is the @@DOC_CD string, ahead of the other checked document.
                host.H.UserMoveTo(PageHost.RowOf(host.H, "DOC_CD", "PR2026120015"), "DOC_CD");
                XElement job = Printed(host, "PR2026120014", "PR2026120015");
                Assert.Equal("MFB0015_0300.rdf", (string)job.Element("Contents").Element("Content").Attribute("layout"));
                Assert.Contains(job.Element("Strings").Elements(), s => (string)s.Attribute("key") == "@@DOC_CD" && (string)s.Attribute("value") == "PR2026120015");
                Assert.Equal(new[] { "FG1003", "FG1002" }, Field(Source(job, "1"), "PITEM_CD"));
                // Source 2 is present but holds no rows for this layout.
                Assert.Equal("0", (string)Source(job, "2").Attribute("rows"));
            }
        }

        [Fact]
        public void ExcelPrintWritesTheCurrentRowWithTheColumnList()
        {
            using (var host = new PageHost())
            {
                host.Search();
                host.H.UserMoveTo(PageHost.RowOf(host.H, "DOC_CD", "PR2026120001"), "DOC_CD");
                // The Excel print takes the current row, so every data row below carries that
                // result's code.
                ExcelPrintHelper.RunExcelPrint(host.Page);
                XElement job = XDocument.Load(ExcelPrintHelper.LastOutputPath).Root;
                Assert.Contains(job.Element("Conditions").Elements(), c => (string)c.Attribute("key") == "BASELOC_CD");
                Assert.Contains(job.Element("Columns").Elements(), c => (string)c.Attribute("name") == "PITEM_NM" && (string)c.Attribute("caption") == "실적품명");
                XElement data = job.Element("DataTable");
                Assert.Equal(new[] { "PR2026120001", "PR2026120001" }, Field(data, "DOC_CD"));
            }
        }
    }
}
