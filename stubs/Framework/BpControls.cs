// Stand-in for the host framework's labelled condition controls (the L_* controls of
// Selneza.Asp.Windows.BpControls): a caption label plus editors. L_Text is a text box,
// L_Text_Button_Text a code box with a lookup button and a name box (lookups through the code-help
// factory), L_Combo a value/text list, L_Date and L_Date_Date one date or a date range.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selneza.BCL.Windows.Controls;

namespace Selneza.Asp.Windows.BpControls
{
    /// <summary>A caption label; the derived controls add the editors.</summary>
    public class L_Base : UserControl
    {
        private readonly Label label;

        public L_Base()
        {
            label = new Label();
            label.Location = new Point(0, 0);
            label.Size = new Size(80, 18);
            label.TextAlign = ContentAlignment.MiddleRight;
            Controls.Add(label);
            Size = new Size(258, 18);
        }

        public Label Label
        {
            get { return label; }
        }

        public string LabelText
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public Size LabelSize
        {
            get { return label.Size; }
            set { label.Size = value; }
        }

        public Color LabelBackColor
        {
            get { return label.BackColor; }
            set { label.BackColor = value; }
        }

        public ContentAlignment LabelTextAlign
        {
            get { return label.TextAlign; }
            set { label.TextAlign = value; }
        }

        public bool VisibleLabel
        {
            get { return label.Visible; }
            set { label.Visible = value; }
        }

        public bool IsRequireControl { get; set; }

        public bool RequiredInput { get; set; }

        public string Code1 { get; set; }

        public string Code2 { get; set; }

        public string Code3 { get; set; }

        public string CompanyCode { get; set; }

        public string SearchKeyword { get; set; }

        /// <summary>The filter of the control's lookup.</summary>
        public string WhereClause { get; set; }

        /// <summary>The value as shown (code and name, the dates, the selected text).</summary>
        public virtual string ConditionText
        {
            get { return string.Empty; }
        }

        /// <summary>The editor that takes the focus when the control is focused.</summary>
        protected virtual System.Windows.Forms.Control Editor
        {
            get { return null; }
        }

        /// <summary>Focuses the control's editor.</summary>
        public new bool Focus()
        {
            return Editor != null ? Editor.Focus() : base.Focus();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Editor != null && Editor.CanFocus)
            {
                Editor.Focus();
            }
        }
    }

    /// <summary>A label and a text box.</summary>
    public class L_Text : L_Base
    {
        private readonly TextBoxExt aControl;

        public L_Text()
        {
            aControl = new TextBoxExt();
            aControl.Location = new Point(83, 0);
            aControl.Size = new Size(175, 18);
            Controls.Add(aControl);
        }

        public TextBoxExt AControl
        {
            get { return aControl; }
        }

        public virtual string AControlText
        {
            get { return aControl.Text; }
            set { aControl.Text = value ?? string.Empty; }
        }

        public Size AControlSize
        {
            get { return aControl.Size; }
            set { aControl.Size = value; }
        }

        public string AControlValidCharacter
        {
            get { return aControl.ValidCharacter; }
            set { aControl.ValidCharacter = value; }
        }

        public bool AControlAutoSkip
        {
            get { return aControl.AutoSkip; }
            set { aControl.AutoSkip = value; }
        }

        public int AControlMaxLength
        {
            get { return aControl.MaxLength; }
            set { aControl.MaxLength = value; }
        }

        public Color AControlBackColor
        {
            get { return aControl.BackColor; }
            set { aControl.BackColor = value; }
        }

        public bool AControlReadOnly
        {
            get { return aControl.ReadOnly; }
            set { aControl.ReadOnly = value; }
        }

        public override string ConditionText
        {
            get { return AControlText; }
        }

        protected override System.Windows.Forms.Control Editor
        {
            get { return aControl; }
        }
    }

    /// <summary>
    /// A code box, a lookup button and a name box. The button (or a code typed and confirmed by
    /// Enter or by leaving the box) runs the lookup of HelpID: HelpButtonClick lets the page set
    /// the filter or cancel, and a pick fills code and name and raises HelpOk.
    /// </summary>
    public class L_Text_Button_Text : L_Text
    {
        private readonly TextBoxExt cControl;
        private readonly Button helpButton;
        private string confirmedCode = string.Empty;
        private object codeObject = string.Empty;
        private bool searching;

        public L_Text_Button_Text()
        {
            helpButton = new Button();
            helpButton.Text = "...";
            helpButton.TabStop = false;
            helpButton.Click += delegate { ShowHelp(); };
            cControl = new TextBoxExt();
            cControl.ReadOnly = true;
            cControl.TabStop = false;
            cControl.Location = new Point(155, 0);
            cControl.Size = new Size(103, 18);
            AControl.Size = new Size(50, 18);
            Controls.Add(helpButton);
            Controls.Add(cControl);
            AControl.Leave += delegate
            {
                if (AControl.Text != confirmedCode)
                {
                    ConfirmTypedCode();
                }
            };
        }

        public event HelpButtonClickEventHandler HelpButtonClick;

        public event HelpOkEventHandler HelpOk;

        public TextBoxExt CControl
        {
            get { return cControl; }
        }

        public string CControlText
        {
            get { return cControl.Text; }
            set { cControl.Text = value ?? string.Empty; }
        }

        public Size CControlSize
        {
            get { return cControl.Size; }
            set { cControl.Size = value; }
        }

        /// <summary>The lookup the button opens.</summary>
        public CODEHELP_DEF HelpID { get; set; }

        public override string AControlText
        {
            get { return base.AControlText; }
            set
            {
                base.AControlText = value;
                confirmedCode = AControl.Text;
                codeObject = AControl.Text;
            }
        }

        public override string ConditionText
        {
            get { return (AControlText + " " + CControlText).Trim(); }
        }

        /// <summary>Clears code and name.</summary>
        public void Clear()
        {
            AControlText = string.Empty;
            CControlText = string.Empty;
        }

        /// <summary>Opens the lookup as the help button does.</summary>
        public void ShowHelp()
        {
            IHelpForm form = CreateForm();
            HelpEventArgs args = new HelpEventArgs(form);
            OnHelpButtonClick(args);
            if (args.Cancel)
            {
                return;
            }
            if (form.ShowHelpDialog() == CODEHELP_RESULT.OK)
            {
                Apply(form);
            }
        }

        protected virtual void OnHelpButtonClick(HelpEventArgs e)
        {
            if (HelpButtonClick != null)
            {
                HelpButtonClick(this, e);
            }
        }

        protected virtual void OnHelpOk(HelpEventArgs e)
        {
            if (HelpOk != null)
            {
                HelpOk(this, e);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter && AControl.Focused && AControl.Text != confirmedCode)
            {
                if (!ConfirmTypedCode())
                {
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (helpButton == null || cControl == null || AControl == null)
            {
                return;
            }
            int width = Math.Max(18, cControl.Left - AControl.Right - 2);
            helpButton.Bounds = new Rectangle(AControl.Right + 1, AControl.Top, width, AControl.Height);
        }

        /// <summary>
        /// Looks up the typed code: an empty code clears the name; a code the lookup does not
        /// confirm is reverted to the last confirmed one. False when not confirmed.
        /// </summary>
        private bool ConfirmTypedCode()
        {
            if (searching)
            {
                return false;
            }
            if (AControl.Text.Length == 0)
            {
                CControlText = string.Empty;
                confirmedCode = string.Empty;
                codeObject = string.Empty;
                return true;
            }
            searching = true;
            try
            {
                IHelpForm form = CreateForm();
                HelpEventArgs args = new HelpEventArgs(form);
                OnHelpButtonClick(args);
                if (!args.Cancel)
                {
                    form.Code1 = AControl.Text;
                    if (form.CodeSearch() == CODEHELP_RESULT.OK)
                    {
                        Apply(form);
                        return true;
                    }
                }
                AControl.Text = confirmedCode;
                return false;
            }
            finally
            {
                searching = false;
            }
        }

        private IHelpForm CreateForm()
        {
            IHelpForm form = CreateHelpFactory.CreateHelpInstance(HelpID);
            if (!string.IsNullOrEmpty(WhereClause))
            {
                form.WhereClause = WhereClause;
            }
            return form;
        }

        private void Apply(IHelpForm form)
        {
            object oldValue = codeObject;
            object newValue = form.CodeValues != null && form.CodeValues.Length > 0 ? form.CodeValues[0] : null;
            object newName = form.CodeNames != null && form.CodeNames.Length > 0 ? form.CodeNames[0] : null;
            AControl.Text = newValue == null ? string.Empty : newValue.ToString();
            CControlText = newName == null ? string.Empty : newName.ToString();
            confirmedCode = AControl.Text;
            codeObject = newValue;
            HelpEventArgs args = new HelpEventArgs(form);
            args.OldValue = oldValue;
            args.NewValue = newValue;
            OnHelpOk(args);
        }
    }

    /// <summary>A label and a list of texts with parallel values.</summary>
    public class L_Combo : L_Base
    {
        private const string TotalText = "전체";
        private readonly ComboBoxExt aControl;
        private string[] texts = new string[0];
        private string[] values = new string[0];
        private string[] shownValues = new string[0];
        private bool rebuilding;
        private int lastIndex = -1;

        public L_Combo()
        {
            aControl = new ComboBoxExt();
            aControl.Location = new Point(83, 0);
            aControl.Size = new Size(175, 18);
            aControl.SelectedIndexChanged += delegate { RaiseIfChanged(); };
            Controls.Add(aControl);
        }

        public event SelectionChangedEventHandler SelectionChanged;

        public ComboBoxExt AControl
        {
            get { return aControl; }
        }

        public Size AControlSize
        {
            get { return aControl.Size; }
            set { aControl.Size = value; }
        }

        public bool AControlRequiredInput
        {
            get { return aControl.RequireInput; }
            set { aControl.RequireInput = value; }
        }

        /// <summary>The list starts with a "전체" entry whose value is "".</summary>
        public bool TotalInclude
        {
            get { return aControl.TotalInclude; }
            set { aControl.TotalInclude = value; Rebuild(); }
        }

        /// <summary>Without TotalInclude, the list starts with no selection.</summary>
        public bool SelectTotalInclude
        {
            get { return aControl.SelectTotalInclude; }
            set { aControl.SelectTotalInclude = value; Rebuild(); }
        }

        public string[] Items
        {
            get { return texts; }
            set { texts = value ?? new string[0]; Rebuild(); }
        }

        public string[] ValueItems
        {
            get { return values; }
            set { values = value ?? new string[0]; Rebuild(); }
        }

        public void SetDataSourceBind(string[] texts, string[] values)
        {
            this.texts = texts ?? new string[0];
            this.values = values ?? new string[0];
            Rebuild();
        }

        public void SetDataSourceBind(object[] texts, object[] values)
        {
            SetDataSourceBind(ToStrings(texts), ToStrings(values));
        }

        public int SelectedIndex
        {
            get { return aControl.SelectedIndex; }
            set { aControl.SelectedIndex = value < aControl.Items.Count ? value : -1; }
        }

        /// <summary>The value of the selected entry; "" when nothing is selected.</summary>
        public string SelectedValue
        {
            get
            {
                int index = aControl.SelectedIndex;
                return index >= 0 && index < shownValues.Length ? shownValues[index] : string.Empty;
            }
            set { SelectedIndex = Array.IndexOf(shownValues, value ?? string.Empty); }
        }

        public override string ConditionText
        {
            get { return aControl.SelectedIndex >= 0 ? aControl.Text : string.Empty; }
        }

        protected override System.Windows.Forms.Control Editor
        {
            get { return aControl; }
        }

        private void Rebuild()
        {
            rebuilding = true;
            try
            {
                aControl.Items.Clear();
                int count = texts.Length;
                int offset = aControl.TotalInclude ? 1 : 0;
                shownValues = new string[count + offset];
                if (offset == 1)
                {
                    aControl.Items.Add(TotalText);
                    shownValues[0] = string.Empty;
                }
                for (int i = 0; i < count; i++)
                {
                    aControl.Items.Add(texts[i] ?? string.Empty);
                    shownValues[i + offset] = i < values.Length ? values[i] ?? string.Empty : texts[i] ?? string.Empty;
                }
                aControl.SelectedIndex = aControl.Items.Count > 0 && (offset == 1 || !aControl.SelectTotalInclude) ? 0 : -1;
            }
            finally
            {
                rebuilding = false;
                lastIndex = aControl.SelectedIndex;
            }
        }

        private void RaiseIfChanged()
        {
            if (rebuilding || aControl.SelectedIndex == lastIndex)
            {
                return;
            }
            lastIndex = aControl.SelectedIndex;
            if (SelectionChanged != null)
            {
                SelectionChanged(this, new SelectionChangedEventArgs(aControl.SelectedIndex, SelectedValue));
            }
        }

        private static string[] ToStrings(object[] items)
        {
            if (items == null)
            {
                return new string[0];
            }
            string[] result = new string[items.Length];
            for (int i = 0; i < items.Length; i++)
            {
                result[i] = items[i] == null ? string.Empty : items[i].ToString();
            }
            return result;
        }
    }

    /// <summary>A label and a date box (shown yyyy/MM/dd, read as yyyyMMdd).</summary>
    public class L_Date : L_Base
    {
        private readonly DateTextBoxExt aControl;

        public L_Date()
        {
            aControl = new DateTextBoxExt();
            aControl.Location = new Point(83, 0);
            aControl.Size = new Size(80, 18);
            Controls.Add(aControl);
        }

        public DateTextBoxExt AControl
        {
            get { return aControl; }
        }

        /// <summary>The date as yyyyMMdd (the box's text without the slashes).</summary>
        public string AControlText
        {
            get { return aControl.DigitText; }
        }

        public Size AControlSize
        {
            get { return aControl.Size; }
            set { aControl.Size = value; }
        }

        public bool AControlButtonVisible
        {
            get { return aControl.VisibleButton; }
            set { aControl.VisibleButton = value; }
        }

        public override string ConditionText
        {
            get { return aControl.Text; }
        }

        protected override System.Windows.Forms.Control Editor
        {
            get { return aControl.MaskEditBox; }
        }
    }

    /// <summary>A label and a from/to date range.</summary>
    public class L_Date_Date : L_Date, ISupportInitialize
    {
        private readonly DateTextBoxExt bControl;
        private readonly Label tilde;

        public L_Date_Date()
        {
            tilde = new Label();
            tilde.Text = "~";
            tilde.TextAlign = ContentAlignment.MiddleCenter;
            bControl = new DateTextBoxExt();
            Controls.Add(tilde);
            Controls.Add(bControl);
        }

        public DateTextBoxExt BControl
        {
            get { return bControl; }
        }

        public string BControlText
        {
            get { return bControl.DigitText; }
        }

        public override string ConditionText
        {
            get { return AControl.Text + " ~ " + bControl.Text; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (tilde == null || bControl == null || AControl == null)
            {
                return;
            }
            tilde.Bounds = new Rectangle(AControl.Right, AControl.Top, 14, AControl.Height);
            bControl.Bounds = new Rectangle(tilde.Right, AControl.Top, AControl.Width, AControl.Height);
        }
    }
}
