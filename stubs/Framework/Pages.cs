// Stand-in for the host framework's page base classes (Selneza.Asp.Windows.Forms: PageBase for
// screens, PageDialog for popups, and the IGlobal accessor): life cycle (StartInitControl then
// StartInitData on first load), toolbar and custom-button entry points, key routing to OnUIKeyDown,
// grid registration, column-name localisation and the content panel _MainArea.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.Base.Events;
using Selneza.Asp.Windows.Base.TitleBar;

namespace Selneza.Asp.Windows.Forms
{
    /// <summary>
    /// Accessor for the global session: IGlobal.IMFrame, IGlobal.GlobalConfig... reach the same
    /// static members as the Selneza.Asp.Windows.Base.IGlobal namespace types.
    /// </summary>
    public static class IGlobal
    {
        public class IMFrame : global::Selneza.Asp.Windows.Base.IGlobal.IMFrame
        {
        }

        public class GlobalConfig : global::Selneza.Asp.Windows.Base.IGlobal.GlobalConfig
        {
        }

        public class InfoCompany : global::Selneza.Asp.Windows.Base.IGlobal.InfoCompany
        {
        }

        public class InfoConfig : global::Selneza.Asp.Windows.Base.IGlobal.InfoConfig
        {
        }

        public class InfoUser : global::Selneza.Asp.Windows.Base.IGlobal.InfoUser
        {
        }

        public class InfoSys : global::Selneza.Asp.Windows.Base.IGlobal.InfoSys
        {
        }

        public class CurrentPage : global::Selneza.Asp.Windows.Base.IGlobal.CurrentPage
        {
        }
    }

    /// <summary>Shared helpers of pages and dialogs.</summary>
    internal static class PageHelper
    {
        /// <summary>The column name for the UI language; the data server keys columns by base name.</summary>
        internal static string CL(string name)
        {
            return name;
        }

        /// <summary>The registered grid (not a condition panel) that holds the focus, or null.</summary>
        internal static System.Windows.Forms.Control FocusedGrid(ContainerControl owner, List<System.Windows.Forms.Control> grids)
        {
            System.Windows.Forms.Control active = owner.ActiveControl;
            while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
            {
                active = ((ContainerControl)active).ActiveControl;
            }
            foreach (System.Windows.Forms.Control grid in grids)
            {
                if (!(grid is Selneza.Asp.Windows.OneControls.FlexGrids.FlexGrid))
                {
                    continue;
                }
                if (grid.ContainsFocus || (active != null && (active == grid || grid.Contains(active))))
                {
                    return grid;
                }
            }
            return null;
        }
    }

    /// <summary>Base of a screen hosted in the main frame.</summary>
    public class PageBase : UserControl
    {
        private readonly List<System.Windows.Forms.Control> grids = new List<System.Windows.Forms.Control>();
        private readonly ButtonVSCollection customButtonItems = new ButtonVSCollection();
        private bool initialized;

        /// <summary>The content panel the page's controls are added to.</summary>
        protected Panel _MainArea;

        public PageBase()
        {
            _MainArea = new Panel();
            _MainArea.Name = "_MainArea";
            _MainArea.Dock = DockStyle.Fill;
            Controls.Add(_MainArea);
        }

        /// <summary>Title-bar custom buttons; a click comes back as OnToolBarCustom(button, e).</summary>
        public ButtonVSCollection CustomButtonItems
        {
            get { return customButtonItems; }
        }

        /// <summary>The registered grid that has the focus, or null.</summary>
        public System.Windows.Forms.Control FocusedGrid
        {
            get { return PageHelper.FocusedGrid(this, grids); }
        }

        public System.Windows.Forms.Control FocusedGrid2
        {
            get { return PageHelper.FocusedGrid(this, grids); }
        }

        public string CL(string name)
        {
            return PageHelper.CL(name);
        }

        /// <summary>Registers the condition panel and data grids of the page.</summary>
        public void SetGrid(params System.Windows.Forms.Control[] controls)
        {
            grids.Clear();
            grids.AddRange(controls);
        }

        /// <summary>Runs a DML procedure and returns its output values.</summary>
        public string[] InvokeTransaction(string procedure, object[] args)
        {
            return StandIn.Server.DataServer.Current.InvokeTransaction(procedure, args);
        }

        /// <summary>The framework's last step of StartInitControl; nothing to bind here.</summary>
        protected void InitCustomDataBinder()
        {
        }

        protected virtual void StartInitControl()
        {
        }

        protected virtual void StartInitData()
        {
        }

        protected virtual void OnToolBarSelect()
        {
        }

        protected virtual void OnToolBarInsert()
        {
        }

        protected virtual void OnToolBarDelete()
        {
        }

        protected virtual void OnToolBarPrint()
        {
        }

        /// <summary>True when the page may close.</summary>
        public virtual bool OnToolBarClose()
        {
            return true;
        }

        protected virtual void OnToolBarCustom(object sender, EventArgs e)
        {
        }

        /// <summary>Another screen opens this page; the base does nothing and returns null.</summary>
        public virtual object ExecuteCall(PageCallArgs args)
        {
            return null;
        }

        protected virtual void OnUIKeyDown(UIKeyEventArgs key)
        {
        }

        /// <summary>Runs a toolbar command: "Select", "Insert", "Delete", "Print" or "Close".</summary>
        public void RunToolBar(string command)
        {
            switch (command)
            {
                case "Select":
                    OnToolBarSelect();
                    break;
                case "Insert":
                    OnToolBarInsert();
                    break;
                case "Delete":
                    OnToolBarDelete();
                    break;
                case "Print":
                    OnToolBarPrint();
                    break;
                case "Close":
                    RunClose();
                    break;
                default:
                    throw new ArgumentException("Unknown toolbar command: " + command, "command");
            }
        }

        /// <summary>Asks the page whether it may close.</summary>
        public bool RunClose()
        {
            return OnToolBarClose();
        }

        /// <summary>A click on a custom title-bar button.</summary>
        public void RunCustom(ButtonVS button)
        {
            OnToolBarCustom(button, EventArgs.Empty);
        }

        /// <summary>Routes a key to OnUIKeyDown; true when the page cancelled (swallowed) it.</summary>
        public bool RunKey(Keys key)
        {
            UIKeyEventArgs args = new UIKeyEventArgs(key);
            OnUIKeyDown(args);
            return args.Cancel;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!initialized && !DesignMode)
            {
                initialized = true;
                StartInitControl();
                StartInitData();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (RunKey(keyData))
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    /// <summary>Base of a popup dialog.</summary>
    public class PageDialog : Form
    {
        /// <summary>When set, ShowDialog calls it instead of showing the dialog modally.</summary>
        public static Func<PageDialog, DialogResult> Script;

        private readonly List<System.Windows.Forms.Control> grids = new List<System.Windows.Forms.Control>();
        private readonly Label titleLabel;
        private bool initialized;
        private bool scripted;
        private bool closingRaised;

        /// <summary>The content panel; a real child of the dialog.</summary>
        protected Panel _MainArea;

        public PageDialog()
        {
            titleLabel = new Label();
            titleLabel.Location = new Point(7, 7);
            titleLabel.Size = new Size(400, 36);
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.Font = new Font(SystemFonts.DefaultFont.FontFamily, 11F, FontStyle.Bold);
            _MainArea = new Panel();
            _MainArea.Name = "_MainArea";
            _MainArea.Location = new Point(7, 50);
            Controls.Add(_MainArea);
            Controls.Add(titleLabel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
        }

        public class IMFrame : global::Selneza.Asp.Windows.Base.IGlobal.IMFrame
        {
        }

        public class GlobalConfig : global::Selneza.Asp.Windows.Base.IGlobal.GlobalConfig
        {
        }

        public class InfoCompany : global::Selneza.Asp.Windows.Base.IGlobal.InfoCompany
        {
        }

        public class InfoConfig : global::Selneza.Asp.Windows.Base.IGlobal.InfoConfig
        {
        }

        /// <summary>Apply the skin and language of StyleID (kept; the stand-in has one style).</summary>
        public bool IsApplyStyle { get; set; }

        public string StyleID { get; set; }

        public string PageID
        {
            get { return GetType().Name; }
        }

        /// <summary>The dialog caption.</summary>
        public string TitleText
        {
            get { return Text; }
            set { Text = value; titleLabel.Text = value; }
        }

        public string CL(string name)
        {
            return PageHelper.CL(name);
        }

        public void SetGrid(params System.Windows.Forms.Control[] controls)
        {
            grids.Clear();
            grids.AddRange(controls);
        }

        protected virtual void StartInitControl()
        {
        }

        protected virtual void StartInitData()
        {
        }

        protected virtual void OnUIKeyDown(UIKeyEventArgs key)
        {
        }

        /// <summary>Routes a key to OnUIKeyDown; true when the dialog cancelled (swallowed) it.</summary>
        public bool RunKey(Keys key)
        {
            UIKeyEventArgs args = new UIKeyEventArgs(key);
            OnUIKeyDown(args);
            return args.Cancel;
        }

        /// <summary>
        /// Initialises the dialog (StartInitControl, StartInitData) once, then runs Script when
        /// set, else shows the dialog modally.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            EnsureInit();
            if (Script == null)
            {
                return base.ShowDialog();
            }
            scripted = true;
            closingRaised = false;
            try
            {
                DialogResult result = Script(this);
                if (!IsDisposed)
                {
                    DialogResult = result;
                }
                if (!closingRaised)
                {
                    RaiseClosing();
                }
                return result;
            }
            finally
            {
                scripted = false;
            }
        }

        /// <summary>Closes the dialog; while scripted, runs the closing events without a window.</summary>
        public new void Close()
        {
            if (scripted)
            {
                if (!closingRaised)
                {
                    RaiseClosing();
                }
                return;
            }
            base.Close();
        }

        private void RaiseClosing()
        {
            FormClosingEventArgs e = new FormClosingEventArgs(CloseReason.UserClosing, false);
            OnClosing(e);
            if (!e.Cancel)
            {
                OnFormClosing(e);
            }
            if (!e.Cancel)
            {
                OnClosed(EventArgs.Empty);
                OnFormClosed(new FormClosedEventArgs(CloseReason.UserClosing));
            }
            else
            {
                closingRaised = false;
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            closingRaised = true;
            base.OnClosing(e);
        }

        private void EnsureInit()
        {
            if (!initialized)
            {
                initialized = true;
                StartInitControl();
                StartInitData();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // The content panel sits below the title, with the dialog's margins.
            _MainArea.Bounds = new Rectangle(7, 50, Math.Max(0, ClientSize.Width - 14), Math.Max(0, ClientSize.Height - 57));
            _MainArea.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            titleLabel.Width = Math.Max(0, ClientSize.Width - 14);
            EnsureInit();
            base.OnLoad(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (RunKey(keyData))
            {
                return true;
            }
            if (keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
