using System;
using System.Linq;
using System.Windows.Forms;
using Selneza.Asp.Windows.Base.IGlobal;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using StandIn.Lookups;
using Xunit;
using Xunit.Abstractions;

namespace MFB0015.Tests
{
    public class CoreJobTests
    {
        private readonly ITestOutputHelper o;
        public CoreJobTests(ITestOutputHelper o) { this.o = o; }

        void Dump(PageHost host, string tag)
        {
            o.WriteLine("== " + tag + " shown: " + string.Join(" | ", IMFrame.Shown)); IMFrame.Shown.Clear();
            for (int i = 1; i <= host.H.RowCount; i++) o.WriteLine((i == host.H.Row ? ">" : " ") + i + " " + host.H[i, "DOC_CD"] + " " + host.H.GetCheckState(i) + " " + host.H[i, "PITEM_CD"] + " " + host.H[i, "ITEM_QT"] + " DY=" + host.H[i, "DETAIL_YN"] + " DT=" + host.H[i, "DOC_DT"]);
            for (int i = 1; i <= host.D.RowCount; i++) o.WriteLine((i == host.D.Row ? " >" : "  ") + "D " + host.D[i, "DOC_CD"] + " " + host.D[i, "USE_SQ"] + " " + host.D.GetCheckState(i) + " " + host.D[i, "CITEM_CD"] + " " + host.D[i, "USE_QT"] + " " + host.D[i, "BASELOC_CD"] + "/" + host.D[i, "LOC_CD"]);
        }

        [Fact]
        public void Explore()
        {
            using (var host = new PageHost())
            {
                host.Search();
                Dump(host, "search");
                host.Page.RunToolBar("Insert");
                Dump(host, "insert");
                int r = host.H.RowCount;
                host.H.UserMoveTo(r, "DOC_DT");
                host.H.UserEdit(r, "DOC_DT", "2026/12/15");
                host.H.UserEdit(r, "PITEM_CD", "FG1002");
                host.H.UserEdit(r, "ITEM_QT", "5");
                Dump(host, "entered");
                host.D.RequestAddRow();
                Dump(host, "D addrow");
                host.D.UserEdit(host.D.Row, "CITEM_CD", "RM3002");
                host.D.UserEdit(host.D.Row, "BASELOC_NM", "1110");
                host.D.UserEdit(host.D.Row, "LOC_NM", "1111");
                host.D.UserEdit(host.D.Row, "USE_QT", "3");
                Dump(host, "D line1");
                host.D.RequestAddRow();
                Dump(host, "D addrow2");
                host.D.UserEdit(host.D.Row, "CITEM_CD", "RM3003");
                host.D.UserEdit(host.D.Row, "USE_QT", "4");
                Dump(host, "D line2");
                host.H.UserMoveTo(1, "DOC_DT");
                Dump(host, "moved to 1");
                foreach (System.Data.DataRow dr in PageHost.Table("LPRODUCTION_D").Rows) o.WriteLine(string.Join(",", dr.ItemArray));
            }
        }
    }
}
