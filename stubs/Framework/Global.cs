// Stand-in for the host framework's global session and services (Selneza.Asp.Windows.Base and its
// IGlobal, Events and TitleBar namespaces): main-frame messages and procedure calls, language,
// company, user, system formats and settings, rounding, page-call arguments, key arguments and the
// title-bar custom button. Session values are static and settable so the start and tests can set them.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using StandIn.Server;

namespace Selneza.Asp.Windows.Base.IGlobal
{
    /// <summary>
    /// Main-frame services: message boxes (with a queue of scripted answers and a record of the
    /// texts shown), procedure calls and today's dates.
    /// </summary>
    public class IMFrame
    {
        /// <summary>Answers taken, in order, instead of showing a box.</summary>
        public static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();

        /// <summary>Every text shown through the message functions.</summary>
        public static readonly List<string> Shown = new List<string>();

        /// <summary>When true and no answer is queued, no box is shown and the default is returned.</summary>
        public static bool Unattended { get; set; }

        public static void ShowMsg(string message)
        {
            Show(message, MessageBoxButtons.OK, Selneza.Asp.Windows.Forms.Msg.IconType.Information, null, null);
        }

        public static DialogResult ShowMsg(string message, MessageBoxButtons buttons, Selneza.Asp.Windows.Forms.Msg.IconType icon)
        {
            return Show(message, buttons, icon, null, null);
        }

        public static DialogResult ShowMsg(string message, MessageBoxButtons buttons, DialogResult defaultButton)
        {
            return Show(message, buttons, DefaultIcon(buttons), defaultButton, null);
        }

        public static DialogResult ShowMsg(string message, MessageBoxButtons buttons, string[] buttonCaptions, DialogResult defaultButton)
        {
            return Show(message, buttons, DefaultIcon(buttons), defaultButton, buttonCaptions);
        }

        public static void ShowError(Exception ex)
        {
            Show(ex.Message, MessageBoxButtons.OK, Selneza.Asp.Windows.Forms.Msg.IconType.Error, null, null);
        }

        /// <summary>Runs a SELECT procedure on the data server; the result is a DataTable.</summary>
        public static object Invoke(string procName, object[] args)
        {
            return DataServer.Current.Invoke(procName, args);
        }

        /// <summary>Today as yyyyMMdd (the date box shows it as yyyy/MM/dd).</summary>
        public static string Dt_TodayShortString
        {
            get { return DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture); }
        }

        /// <summary>The first day of the current month as yyyyMMdd.</summary>
        public static string Dt_MonthFirstDayShortString
        {
            get { return new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).ToString("yyyyMMdd", CultureInfo.InvariantCulture); }
        }

        private static Selneza.Asp.Windows.Forms.Msg.IconType DefaultIcon(MessageBoxButtons buttons)
        {
            return buttons == MessageBoxButtons.OK ? Selneza.Asp.Windows.Forms.Msg.IconType.Information : Selneza.Asp.Windows.Forms.Msg.IconType.Question;
        }

        /// <summary>
        /// The one place every message goes through: records the text, then returns a queued
        /// answer, the default when unattended, or the answer of a real box.
        /// </summary>
        internal static DialogResult Show(string message, MessageBoxButtons buttons, Selneza.Asp.Windows.Forms.Msg.IconType icon,
            DialogResult? defaultButton, string[] buttonCaptions)
        {
            message = message ?? string.Empty;
            Shown.Add(message);
            if (Answers.Count > 0)
            {
                return Answers.Dequeue();
            }
            DialogResult[] results = ResultsOf(buttons);
            DialogResult def = defaultButton.HasValue && Array.IndexOf(results, defaultButton.Value) >= 0 ? defaultButton.Value : results[0];
            if (Unattended)
            {
                return def;
            }
            if (buttonCaptions != null && buttonCaptions.Length > 0)
            {
                return Selneza.Asp.Windows.Forms.MessageForm.Ask(message, results, buttonCaptions, def);
            }
            MessageBoxDefaultButton defIndex = MessageBoxDefaultButton.Button1;
            int index = Array.IndexOf(results, def);
            if (index == 1)
            {
                defIndex = MessageBoxDefaultButton.Button2;
            }
            else if (index == 2)
            {
                defIndex = MessageBoxDefaultButton.Button3;
            }
            return MessageBox.Show(message, GlobalConfig.CApplication.Language == "KOR" ? "알림" : "Message", buttons, IconOf(icon), defIndex);
        }

        internal static DialogResult[] ResultsOf(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return new DialogResult[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new DialogResult[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.YesNoCancel:
                    return new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.RetryCancel:
                    return new DialogResult[] { DialogResult.Retry, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new DialogResult[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                default:
                    return new DialogResult[] { DialogResult.OK };
            }
        }

        private static MessageBoxIcon IconOf(Selneza.Asp.Windows.Forms.Msg.IconType icon)
        {
            switch (icon)
            {
                case Selneza.Asp.Windows.Forms.Msg.IconType.Warning:
                    return MessageBoxIcon.Warning;
                case Selneza.Asp.Windows.Forms.Msg.IconType.Error:
                case Selneza.Asp.Windows.Forms.Msg.IconType.Stop:
                    return MessageBoxIcon.Error;
                case Selneza.Asp.Windows.Forms.Msg.IconType.Question:
                    return MessageBoxIcon.Question;
                case Selneza.Asp.Windows.Forms.Msg.IconType.AlertIcon:
                    return MessageBoxIcon.Exclamation;
                default:
                    return MessageBoxIcon.Information;
            }
        }
    }

    /// <summary>Application configuration: the UI language.</summary>
    public class GlobalConfig
    {
        public class CApplication
        {
            private static string language = "KOR";

            public static string Language
            {
                get { return language; }
                set { language = value; }
            }

            /// <summary>The application-wide language settings (previous and current).</summary>
            public class GlobalFrom
            {
                public static string PreLanguage { get; set; } = "KOR";

                public static string Language
                {
                    get { return CApplication.Language; }
                    set { CApplication.Language = value; }
                }
            }
        }
    }

    public class InfoCompany
    {
        public static string CompanyCode { get; set; } = "1000";

        /// <summary>The installation's customer code; it picks the customization.</summary>
        public static string CustCode { get; set; } = "";
    }

    public class InfoUser
    {
        private static string userCode;

        /// <summary>The login user's code, the employee code (EMP_CD); by default the company's first employee.</summary>
        public static string UserCode
        {
            get
            {
                if (userCode == null)
                {
                    DataTable emp = DataServer.Current.Data.Tables["EMP"];
                    DataRow[] rows = emp != null ? emp.Select("CO_CD = '" + InfoCompany.CompanyCode + "'") : new DataRow[0];
                    userCode = rows.Length > 0 ? rows[0]["EMP_CD"].ToString() : "E001";
                }
                return userCode;
            }
            set { userCode = value; }
        }
    }

    public class InfoSys
    {
        public static string ExecuteDir { get; set; } = AppDomain.CurrentDomain.BaseDirectory;
    }

    public class CurrentPage
    {
        public static string Grant { get; set; } = "";

        public static string PageName { get; set; } = "MFB0015";
    }

    /// <summary>System formats and settings of the company.</summary>
    public class InfoConfig
    {
        private static readonly Selneza.Asp.Windows.Base.SCalculator calculator = new Selneza.Asp.Windows.Base.SCalculator();

        /// <summary>
        /// A system setting of the logged-in company by (group, code), from the server's SYS_CFG;
        /// "S","02" = quantity digits, "S","10" = rounding mode.
        /// </summary>
        public static string GetSysCfg(string group, string code)
        {
            DataRow[] rows = DataServer.Current.Data.Tables["SYS_CFG"].Select("CO_CD = '" + InfoCompany.CompanyCode + "' AND CFG_FG = '" + group + "' AND CFG_CD = '" + code + "'");
            return rows.Length > 0 ? rows[0]["CFG_VAL"].ToString() : string.Empty;
        }

        public static Selneza.Asp.Windows.Base.SCalculator SCalculator
        {
            get { return calculator; }
        }

        /// <summary>Display formats: Sys02 quantity, Sys03 unit price, Sys06 amount, YearMonthDay date.</summary>
        public class SFormat
        {
            public static string Sys02
            {
                get
                {
                    int digits;
                    int.TryParse(GetSysCfg("S", "02"), out digits);
                    return digits > 0 ? "#,##0." + new string('0', digits) : "#,##0";
                }
            }

            public static string Sys03
            {
                get { return "#,##0.##"; }
            }

            public static string Sys06
            {
                get { return "#,##0"; }
            }

            /// <summary>Dates are held as yyyyMMdd strings and shown with this format.</summary>
            public static string YearMonthDay
            {
                get { return "yyyy/MM/dd"; }
            }

            /// <summary>A number format by system code; ("L","02") is the length format.</summary>
            public static string GetSysCode(string group, string code)
            {
                if (group == "L" && code == "02")
                {
                    return "#,##0.##";
                }
                return Sys02;
            }

            public static string FormattedSys02(decimal value)
            {
                return value.ToString(Sys02, CultureInfo.InvariantCulture);
            }
        }
    }
}

namespace Selneza.Asp.Windows.Base
{
    /// <summary>Rounding by digits and mode.</summary>
    public class SCalculator
    {
        public enum Rfg
        {
            FLOOR,
            CEIL,
            ALL,
        }

        public decimal GetFloorCeilToDecimal(decimal value, uint digits, Rfg mode)
        {
            decimal scale = 1m;
            for (uint i = 0; i < digits; i++)
            {
                scale *= 10m;
            }
            switch (mode)
            {
                case Rfg.FLOOR:
                    return Math.Floor(value * scale) / scale;
                case Rfg.CEIL:
                    return Math.Ceiling(value * scale) / scale;
                default:
                    return Math.Round(value, (int)digits, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>Rounds to the digits of setting (group, code) in the mode of setting ("S","10").</summary>
        public decimal GetFloorCeilToDecimal(string cfgGroup, string cfgCode, decimal value)
        {
            uint digits;
            if (!uint.TryParse(IGlobal.InfoConfig.GetSysCfg(cfgGroup, cfgCode), out digits))
            {
                digits = 0;
            }
            int mode;
            int.TryParse(IGlobal.InfoConfig.GetSysCfg("S", "10"), out mode);
            return GetFloorCeilToDecimal(value, digits, mode == 0 ? Rfg.FLOOR : mode == 1 ? Rfg.CEIL : Rfg.ALL);
        }
    }

    public static class Functions
    {
        /// <summary>This machine's first IPv4 address, or 127.0.0.1.</summary>
        public static string GetLocalComputerIP()
        {
            try
            {
                foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
                {
                    if (address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(address))
                    {
                        return address.ToString();
                    }
                }
            }
            catch (SocketException)
            {
            }
            return "127.0.0.1";
        }

        /// <summary>The last URL asked to open; unattended runs (tests) record it without starting a browser.</summary>
        public static string LastUrl;

        public static void ExecuteUrl(string url, ProcessWindowStyle windowStyle)
        {
            LastUrl = url;
            if (IGlobal.IMFrame.Unattended)
            {
                return;
            }
            try
            {
                ProcessStartInfo info = new ProcessStartInfo(url);
                info.UseShellExecute = true;
                info.WindowStyle = windowStyle;
                Process.Start(info);
            }
            catch (Exception ex)
            {
                IGlobal.IMFrame.ShowError(ex);
            }
        }
    }

    /// <summary>The argument another page passes when it opens a page at a document.</summary>
    public class PageCallArgs
    {
        public PageCallArgs(object parameter)
        {
            this.Parameter = parameter;
        }

        public object Parameter { get; private set; }
    }

    /// <summary>
    /// Holder that lets page code write Msg.IconType.X without importing the message namespace.
    /// </summary>
    public static class Msg
    {
        public static class IconType
        {
            public const Selneza.Asp.Windows.Forms.Msg.IconType Information = Selneza.Asp.Windows.Forms.Msg.IconType.Information;
            public const Selneza.Asp.Windows.Forms.Msg.IconType Warning = Selneza.Asp.Windows.Forms.Msg.IconType.Warning;
            public const Selneza.Asp.Windows.Forms.Msg.IconType Error = Selneza.Asp.Windows.Forms.Msg.IconType.Error;
            public const Selneza.Asp.Windows.Forms.Msg.IconType Report = Selneza.Asp.Windows.Forms.Msg.IconType.Report;
            public const Selneza.Asp.Windows.Forms.Msg.IconType Stop = Selneza.Asp.Windows.Forms.Msg.IconType.Stop;
            public const Selneza.Asp.Windows.Forms.Msg.IconType Question = Selneza.Asp.Windows.Forms.Msg.IconType.Question;
            public const Selneza.Asp.Windows.Forms.Msg.IconType AlertIcon = Selneza.Asp.Windows.Forms.Msg.IconType.AlertIcon;
        }
    }
}

namespace Selneza.Asp.Windows.Base.Events
{
    /// <summary>A key press routed to the page or dialog; Cancel swallows the key.</summary>
    public class UIKeyEventArgs : EventArgs
    {
        public UIKeyEventArgs(Keys key)
        {
            this.Key = key;
        }

        public Keys Key { get; private set; }

        public bool Cancel { get; set; }
    }
}

namespace Selneza.Asp.Windows.Base.TitleBar
{
    /// <summary>A custom title-bar button; the host frame shows it and the page gets its clicks.</summary>
    public class ButtonVS : Component
    {
        private bool enabled = true;
        private bool visible = true;
        private string text = string.Empty;

        /// <summary>Raised when Enabled, Visible or Text changes, so the frame can refresh.</summary>
        internal event EventHandler StateChanged;

        public string Name { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value ?? string.Empty; OnStateChanged(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { if (enabled != value) { enabled = value; OnStateChanged(); } }
        }

        public bool Visible
        {
            get { return visible; }
            set { if (visible != value) { visible = value; OnStateChanged(); } }
        }

        public bool EnabledPullDownAutoChecked { get; set; }

        public bool EnabledPullDownChecked { get; set; }

        public bool EnabledPullDownMultiChecked { get; set; }

        private void OnStateChanged()
        {
            if (StateChanged != null)
            {
                StateChanged(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>The page's custom buttons, in order.</summary>
    public class ButtonVSCollection : Collection<ButtonVS>
    {
        internal event EventHandler Changed;

        public void AddRange(ButtonVS[] buttons)
        {
            foreach (ButtonVS button in buttons)
            {
                Add(button);
            }
        }

        protected override void InsertItem(int index, ButtonVS item)
        {
            base.InsertItem(index, item);
            item.StateChanged += OnChanged;
            OnChanged(item, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            this[index].StateChanged -= OnChanged;
            base.RemoveItem(index);
            OnChanged(this, EventArgs.Empty);
        }

        private void OnChanged(object sender, EventArgs e)
        {
            if (Changed != null)
            {
                Changed(sender, e);
            }
        }
    }
}
