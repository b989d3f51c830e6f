// The start: does the host program's part for MFB0015 — sets the session as a login would, opens the page in the
// stand-in frame and runs the message loop.
// Arguments: [customer code] [company] [cost-method setting]   e.g.  N5490 1000 0
using System;
using System.Windows.Forms;
using Selneza.Asp.Pages.Production;
using Selneza.Asp.Pages.Common.BPM;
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
            GlobalConfig.CApplication.Language = "KOR";

            Application.EnableVisualStyles();
            Application.Run(new StandIn.Host.MainFrame(new MFB0015()));
        }
    }
}
