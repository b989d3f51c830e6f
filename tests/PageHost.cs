using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Selneza.Asp.Pages.Common.BPM;
using Selneza.Asp.Pages.Production;
using Selneza.Asp.Windows.Base.IGlobal;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using StandIn.Host;
using StandIn.Lookups;
using StandIn.Server;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MFB0015.Tests
{
    /// <summary>
    /// Opens MFB0015 in the stand-in frame as the start does, with a fresh server, INI folder and
    /// session, unattended: message boxes answer from IMFrame.Answers or with their default.
    /// </summary>
    internal sealed class PageHost : IDisposable
    {
        public readonly MainFrame Frame;
        public readonly Selneza.Asp.Pages.Production.MFB0015 Page;

        public PageHost(string custCode = "", string company = "1000", int costMethod = 0, string grant = "", string iniDir = null,
            string user = null, Selneza.Asp.Windows.Base.PageCallArgs call = null)
        {
            DataServer.Reset();
            IMFrame.Answers.Clear();
            IMFrame.Shown.Clear();
            IMFrame.Unattended = true;
            HelpScript.Pick = null;
            PageDialog.Script = null;
            InfoCompany.CustCode = custCode;
            InfoCompany.CompanyCode = company;
            InfoUser.UserCode = user ?? (company == "1100" ? "E011" : company == "2000" ? "E021" : "E001");
            IcmHelp.IndividualCostMethod = costMethod;
            CurrentPage.Grant = grant;
            InfoSys.ExecuteDir = iniDir ?? NewFolder();

            Page = new Selneza.Asp.Pages.Production.MFB0015();
            if (call != null) Page.ExecuteCall(call); // another page opens this one at a document
            Frame = new MainFrame(Page);
            Frame.Show();
            Application.DoEvents();
        }

        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mfb0015-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public FlexGrid H { get { return Field<FlexGrid>("_flexH"); } }
        public FlexGrid D { get { return Field<FlexGrid>("_flexD"); } }

        public T Field<T>(string name)
        {
            return Field<T>(Page, name);
        }

        /// <summary>A field of the page or of one of its dialogs, as the designer declared it.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Sets the warehouse/location conditions and the date range, then searches.</summary>
        public void Search(string baseloc = "1110", string loc = "1111")
        {
            Field<L_Text_Button_Text>("oBASELOC_CD").AControlText = baseloc;
            Field<L_Text_Button_Text>("oLOC_CD").AControlText = loc;
            SeedDates();
            Page.RunToolBar("Select");
        }

        /// <summary>Sets the date conditions to the seed data's month.</summary>
        public void SeedDates()
        {
            Field<L_Date_Date>("oDOC_DT").AControl.Text = "2026/12/01";
            Field<L_Date_Date>("oDOC_DT").BControl.Text = "2026/12/31";
        }

        /// <summary>The header row of a document, or -1.</summary>
        public static int RowOf(FlexGrid grid, string col, string value)
        {
            for (int i = grid.Rows.Fixed; i <= grid.RowCount; i++)
                if (grid[i, col].ToString() == value) return i;
            return -1;
        }

        public static DataTable Table(string name)
        {
            return DataServer.Current.Data.Tables[name];
        }

        public void Dispose()
        {
            IMFrame.Answers.Clear();
            Frame.Dispose();
            Application.DoEvents();
            // Mono's drawing library is not safe for finalizers running beside drawing: let the
            // finalizers of this page's fonts and brushes run now, while nothing draws.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
