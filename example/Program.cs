// The start: does the host program's part for MFB0015 — sets the session as a login would, opens the page in the
// stand-in frame and runs the message loop.
// Arguments: [customer code] [company] [cost-method setting] [DOC_CD[:USE_SQ]] [grant]   e.g.  N5490 1000 0 PR2026120001:2
using System;
using System.Data;
using System.Windows.Forms;
using Selneza.Asp.Pages.Production;
using Selneza.Asp.Pages.Common.BPM;
using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.Base.IGlobal;

namespace StandIn.Example
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            InfoCompany.CustCode = args.Length > 0 ? args[0] : "";
            InfoCompany.CompanyCode = args.Length > 1 ? args[1] : "1000";
            IcmHelp.IndividualCostMethod = args.Length > 2 ? int.Parse(args[2]) : 0;
            CurrentPage.Grant = args.Length > 4 ? args[4] : "";
            GlobalConfig.CApplication.Language = "KOR";

            MFB0015 page = new MFB0015();
            if (args.Length > 3 && args[3].Length > 0)
            {
                // Opens at a document as another page would: with the server's row of the result and a line number.
                string[] key = args[3].Split(':');
                DataTable results = StandIn.Server.DataServer.Current.Data.Tables["LPRODUCTION"];
                DataTable called = results.Clone();
                called.Columns.Add("USE_SQ", typeof(decimal));
                foreach (DataRow r in results.Select("DOC_CD = '" + key[0].Replace("'", "''") + "'")) called.ImportRow(r);
                DataRow row = called.Rows.Count > 0 ? called.Rows[0] : called.Rows.Add();
                row["DOC_CD"] = key[0];
                row["USE_SQ"] = key.Length > 1 ? decimal.Parse(key[1]) : 0m;
                page.ExecuteCall(new PageCallArgs(new OpenEditMenuInFlexGrid.PageCalledParam(row)));
            }

            Application.EnableVisualStyles();
            Application.Run(new StandIn.Host.MainFrame(page));
        }
    }
}
