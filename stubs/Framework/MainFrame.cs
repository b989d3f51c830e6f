// Stand-in for the host program's main frame: hosts one page under a toolbar with Search, Add,
// Delete, Print, Excel and Close, plus one button per visible custom title-bar button of the page.
using System;
using System.Drawing;
using System.Windows.Forms;
using Selneza.Asp.Windows.Base.TitleBar;
using Selneza.Asp.Windows.Forms;

namespace StandIn.Host
{
    public class MainFrame : Form
    {
        private readonly PageBase page;
        private readonly ToolStrip toolBar;
        private readonly int standardCount;
        private bool closeApproved;

        public MainFrame(PageBase page)
        {
            this.page = page;
            Text = string.IsNullOrEmpty(page.Name) ? page.GetType().Name : page.Name;
            ClientSize = new Size(Math.Max(800, page.Width), Math.Max(560, page.Height + 25));
            StartPosition = FormStartPosition.CenterScreen;

            toolBar = new ToolStrip();
            toolBar.Dock = DockStyle.Top;
            toolBar.GripStyle = ToolStripGripStyle.Hidden;
            AddButton("Select", "조회", delegate { page.RunToolBar("Select"); });
            AddButton("Insert", "추가", delegate { page.RunToolBar("Insert"); });
            AddButton("Delete", "삭제", delegate { page.RunToolBar("Delete"); });
            AddButton("Print", "인쇄", delegate { page.RunToolBar("Print"); });
            AddButton("Excel", "엑셀", delegate { Selneza.Asp.Pages.Common.ExcelPrint.ExcelPrintHelper.RunExcelPrint(page); });
            AddButton("Close", "닫기", delegate
            {
                if (page.RunClose())
                {
                    closeApproved = true;
                    Close();
                }
            });
            toolBar.Items.Add(new ToolStripSeparator());
            standardCount = toolBar.Items.Count;

            page.Dock = DockStyle.Fill;
            Controls.Add(page);
            Controls.Add(toolBar);

            page.CustomButtonItems.Changed += delegate { RefreshCustomButtons(); };
            page.Load += delegate { RefreshCustomButtons(); };
            RefreshCustomButtons();
        }

        public PageBase Page
        {
            get { return page; }
        }

        public ToolStrip ToolBar
        {
            get { return toolBar; }
        }

        /// <summary>Shows one toolbar button per visible custom button, enabled as the button is.</summary>
        public void RefreshCustomButtons()
        {
            while (toolBar.Items.Count > standardCount)
            {
                toolBar.Items.RemoveAt(toolBar.Items.Count - 1);
            }
            foreach (ButtonVS button in page.CustomButtonItems)
            {
                if (!button.Visible)
                {
                    continue;
                }
                ButtonVS target = button;
                ToolStripButton item = new ToolStripButton(button.Text);
                item.Name = button.Name;
                item.Tag = button;
                item.Enabled = button.Enabled;
                item.Click += delegate { Run(delegate { page.RunCustom(target); }); };
                toolBar.Items.Add(item);
            }
        }

        private void AddButton(string name, string text, MethodInvoker action)
        {
            ToolStripButton item = new ToolStripButton(text);
            item.Name = name;
            item.Click += delegate
            {
                Run(action);
                if (!IsDisposed)
                {
                    RefreshCustomButtons();
                }
            };
            toolBar.Items.Add(item);
        }

        private static void Run(MethodInvoker action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Selneza.Asp.Windows.Base.IGlobal.IMFrame.ShowError(ex);
            }
        }

        /// <summary>Closing the window asks the page too, unless the Close button already did.</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!closeApproved && e.CloseReason == CloseReason.UserClosing)
            {
                try
                {
                    e.Cancel = !page.RunClose();
                }
                catch (Exception ex)
                {
                    Selneza.Asp.Windows.Base.IGlobal.IMFrame.ShowError(ex);
                    e.Cancel = true;
                }
            }
            base.OnFormClosing(e);
        }
    }
}
