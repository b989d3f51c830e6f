// Stand-in for the host framework's message helpers (Selneza.Asp.Windows.Forms: MsgHandler, MSG;
// Selneza.Asp.Windows.Forms.Msg: IconType, MsgDetailUserParameter). Every box goes through
// IMFrame's answer queue and text record; a small form shows boxes with custom button captions.
using System;
using System.Drawing;
using System.Windows.Forms;
using Selneza.Asp.Windows.Forms.Msg;

namespace Selneza.Asp.Windows.Forms.Msg
{
    public enum IconType
    {
        None,
        Information,
        Warning,
        Error,
        Report,
        Stop,
        Question,
        AlertIcon,
    }

    /// <summary>The content of a box with an expandable detail text.</summary>
    public class MsgDetailUserParameter
    {
        public string Msg { get; set; }

        public string MsgDetail { get; set; }

        public MessageBoxButtons MessageBoxButtons { get; set; }

        public IconType IconType { get; set; }
    }
}

namespace Selneza.Asp.Windows.Forms
{
    public static class MsgHandler
    {
        private static Form progress;

        public static DialogResult ShowMsg(string message, MessageBoxButtons buttons, DialogResult defaultButton)
        {
            return Selneza.Asp.Windows.Base.IGlobal.IMFrame.ShowMsg(message, buttons, defaultButton);
        }

        /// <summary>A box whose buttons carry the given captions (in the order of the button set).</summary>
        public static DialogResult ShowMsg(string message, MessageBoxButtons buttons, params string[] buttonCaptions)
        {
            DialogResult[] results = Selneza.Asp.Windows.Base.IGlobal.IMFrame.ResultsOf(buttons);
            return Selneza.Asp.Windows.Base.IGlobal.IMFrame.Show(message, buttons, IconType.Question, results[0], buttonCaptions);
        }

        public static DialogResult ShowDetailUserBox(MsgDetailUserParameter parameter)
        {
            string text = parameter.Msg ?? string.Empty;
            if (!string.IsNullOrEmpty(parameter.MsgDetail))
            {
                text += Environment.NewLine + Environment.NewLine + parameter.MsgDetail;
            }
            return Selneza.Asp.Windows.Base.IGlobal.IMFrame.Show(text, parameter.MessageBoxButtons, parameter.IconType, null, null);
        }

        /// <summary>Shows a modeless progress message until CloseMsgProgressAuto.</summary>
        public static void ShowMsgProgressAuto(string message)
        {
            Selneza.Asp.Windows.Base.IGlobal.IMFrame.Shown.Add(message);
            CloseMsgProgressAuto();
            if (Selneza.Asp.Windows.Base.IGlobal.IMFrame.Unattended)
            {
                return;
            }
            progress = new Form();
            progress.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            progress.StartPosition = FormStartPosition.CenterScreen;
            progress.ShowInTaskbar = false;
            progress.ControlBox = false;
            progress.ClientSize = new Size(260, 60);
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Text = message;
            progress.Controls.Add(label);
            progress.Show();
            progress.Refresh();
        }

        public static void CloseMsgProgressAuto()
        {
            if (progress != null)
            {
                progress.Close();
                progress.Dispose();
                progress = null;
            }
        }
    }

    /// <summary>Canned messages.</summary>
    public static class MSG
    {
        public enum msgType
        {
            notAvailablePrint,
            warnSelectedRowNotExist,
            M00006,
        }

        public static DialogResult Show(msgType type)
        {
            string text;
            switch (type)
            {
                case msgType.notAvailablePrint:
                    text = "출력할 데이터가 없습니다.";
                    break;
                case msgType.warnSelectedRowNotExist:
                    text = "선택된 로우가 없습니다.";
                    break;
                default:
                    text = "조회된 데이터가 없습니다.";
                    break;
            }
            return Selneza.Asp.Windows.Base.IGlobal.IMFrame.ShowMsg(text, MessageBoxButtons.OK, IconType.Information);
        }
    }

    /// <summary>A message box whose buttons carry custom captions.</summary>
    internal class MessageForm : Form
    {
        private MessageForm(string message, DialogResult[] results, string[] captions, DialogResult defaultResult)
        {
            Text = string.Empty;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;

            Label label = new Label();
            label.AutoSize = true;
            label.MaximumSize = new Size(420, 0);
            label.Location = new Point(16, 16);
            label.Text = message;
            Controls.Add(label);

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 40;
            buttons.Padding = new Padding(8);
            Controls.Add(buttons);
            for (int i = results.Length - 1; i >= 0; i--)
            {
                Button button = new Button();
                button.AutoSize = true;
                button.Text = i < captions.Length ? captions[i] : results[i].ToString();
                button.DialogResult = results[i];
                buttons.Controls.Add(button);
                if (results[i] == defaultResult)
                {
                    AcceptButton = button;
                    ActiveControl = button;
                }
                if (results[i] == DialogResult.Cancel || (results.Length == 1))
                {
                    CancelButton = button;
                }
            }
            ClientSize = new Size(Math.Max(300, label.PreferredSize.Width + 32), label.PreferredSize.Height + 32 + buttons.Height);
        }

        internal static DialogResult Ask(string message, DialogResult[] results, string[] captions, DialogResult defaultResult)
        {
            using (MessageForm form = new MessageForm(message, results, captions, defaultResult))
            {
                DialogResult result = form.ShowDialog();
                // Closing the box without a button gives the last button's answer (Cancel/No).
                return result == DialogResult.None ? results[results.Length - 1] : result;
            }
        }
    }
}
