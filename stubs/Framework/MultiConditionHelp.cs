// Stand-in for the host framework's multi-condition lookup control
// (Selneza.Asp.Pages.Common.BPM.BpControls: MultiConditionHelp, Condition, ConditionCollection):
// a list of condition kinds (code, name, code range, several codes...) with a from/to text box and a
// lookup button; each condition keeps its own CodeString/CodeStringTo. Several codes are joined
// with "|".
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Selneza.Asp.Windows.BpControls;
using Selneza.BCL.Windows.Controls;

namespace Selneza.Asp.Pages.Common.BPM.BpControls
{
    /// <summary>One condition kind: key, caption, editor kind and its current values.</summary>
    public class Condition
    {
        public Condition(string key, string caption, ConditionCollection.ControlType controlType)
        {
            this.Key = key;
            this.Caption = caption;
            this.ControlType = controlType;
            this.CodeString = string.Empty;
            this.CodeStringTo = string.Empty;
        }

        public string Key { get; private set; }

        public string Caption { get; private set; }

        public ConditionCollection.ControlType ControlType { get; private set; }

        /// <summary>The value (the range start; for Grid, the codes joined with "|").</summary>
        public string CodeString { get; internal set; }

        /// <summary>The range end (Range only).</summary>
        public string CodeStringTo { get; internal set; }

        public override string ToString()
        {
            return Caption;
        }
    }

    public class ConditionCollection : Collection<Condition>
    {
        public enum ControlType
        {
            /// <summary>One value typed or picked.</summary>
            GridLPControlType,

            /// <summary>A from/to range.</summary>
            Range,

            /// <summary>Several codes.</summary>
            Grid,
        }

        internal event EventHandler Changed;

        public Condition this[string key]
        {
            get
            {
                foreach (Condition condition in this)
                {
                    if (condition.Key == key)
                    {
                        return condition;
                    }
                }
                throw new KeyNotFoundException("No condition " + key);
            }
        }

        protected override void InsertItem(int index, Condition item)
        {
            base.InsertItem(index, item);
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }
    }

    public class MultiConditionHelp : UserControl, ISupportInitialize
    {
        private readonly ConditionCollection conditions = new ConditionCollection();
        private readonly ComboBoxExt combo;
        private readonly TextBoxExt fromBox;
        private readonly Label tilde;
        private readonly TextBoxExt toBox;
        private readonly Button helpButton;
        private bool loading;
        private int selectedIndex = -1;

        public enum eSizeMode
        {
            Fixed,
        }

        public MultiConditionHelp()
        {
            combo = new ComboBoxExt();
            fromBox = new TextBoxExt();
            tilde = new Label();
            tilde.Text = "~";
            tilde.TextAlign = ContentAlignment.MiddleCenter;
            toBox = new TextBoxExt();
            helpButton = new Button();
            helpButton.Text = "...";
            helpButton.TabStop = false;
            Controls.Add(combo);
            Controls.Add(fromBox);
            Controls.Add(tilde);
            Controls.Add(toBox);
            Controls.Add(helpButton);
            LabelSize = new Size(80, 18);
            Size = new Size(258, 18);

            conditions.Changed += delegate { FillCombo(); };
            combo.SelectedIndexChanged += delegate
            {
                if (!loading)
                {
                    Store();
                    selectedIndex = combo.SelectedIndex;
                    ShowCurrent();
                }
            };
            fromBox.TextChanged += delegate { Store(); };
            toBox.TextChanged += delegate { Store(); };
            helpButton.Click += delegate { ShowHelp(); };
        }

        public ConditionCollection Conditions
        {
            get { return conditions; }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value >= 0 && value < combo.Items.Count)
                {
                    combo.SelectedIndex = value;
                }
                else
                {
                    selectedIndex = value;
                }
            }
        }

        /// <summary>The key of the selected condition ("" when none).</summary>
        public string SelectedValue
        {
            get { return Current == null ? string.Empty : Current.Key; }
        }

        /// <summary>The lookup the button opens.</summary>
        public CODEHELP_DEF HelpID { get; set; }

        public Size LabelSize { get; set; }

        public Size ConditionSize { get; set; }

        public string ConditionValue_Current { get; set; }

        public string ConditionValue_Current_To { get; set; }

        public ExpressionStyleEnums DateJpExpressionStyle { get; set; }

        public bool DateJpShowEraComboButton { get; set; }

        public int LabelLeftPadding { get; set; }

        public eSizeMode SizeMode { get; set; }

        /// <summary>Clears the values of every condition.</summary>
        public void Clear()
        {
            foreach (Condition condition in conditions)
            {
                condition.CodeString = string.Empty;
                condition.CodeStringTo = string.Empty;
            }
            ShowCurrent();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private Condition Current
        {
            get { return selectedIndex >= 0 && selectedIndex < conditions.Count ? conditions[selectedIndex] : null; }
        }

        private void FillCombo()
        {
            loading = true;
            try
            {
                combo.Items.Clear();
                foreach (Condition condition in conditions)
                {
                    combo.Items.Add(condition.Caption);
                }
                if (selectedIndex < 0 && conditions.Count > 0)
                {
                    selectedIndex = 0;
                }
                if (selectedIndex < combo.Items.Count)
                {
                    combo.SelectedIndex = selectedIndex;
                }
            }
            finally
            {
                loading = false;
            }
            ShowCurrent();
        }

        /// <summary>Takes the text boxes into the current condition.</summary>
        private void Store()
        {
            Condition current = Current;
            if (loading || current == null)
            {
                return;
            }
            if (current.ControlType == ConditionCollection.ControlType.Grid)
            {
                current.CodeString = JoinCodes(fromBox.Text.Split(new char[] { ',', ';', '|', ' ' }, StringSplitOptions.RemoveEmptyEntries));
            }
            else
            {
                current.CodeString = fromBox.Text.Trim();
            }
            current.CodeStringTo = current.ControlType == ConditionCollection.ControlType.Range ? toBox.Text.Trim() : string.Empty;
        }

        private void ShowCurrent()
        {
            Condition current = Current;
            loading = true;
            try
            {
                fromBox.Text = current == null ? string.Empty : current.CodeString;
                toBox.Text = current == null ? string.Empty : current.CodeStringTo;
            }
            finally
            {
                loading = false;
            }
            PerformLayout();
        }

        private void ShowHelp()
        {
            Condition current = Current;
            if (current == null)
            {
                return;
            }
            IHelpForm form = CreateHelpFactory.CreateHelpInstance(HelpID);
            if (form.ShowHelpDialog() != CODEHELP_RESULT.OK || form.CodeValues == null || form.CodeValues.Length == 0)
            {
                return;
            }
            if (current.ControlType == ConditionCollection.ControlType.Grid)
            {
                string[] codes = new string[form.CodeValues.Length];
                for (int i = 0; i < codes.Length; i++)
                {
                    codes[i] = Convert.ToString(form.CodeValues[i]);
                }
                fromBox.Text = JoinCodes(codes);
            }
            else if (current.ControlType == ConditionCollection.ControlType.Range && toBox.Focused)
            {
                toBox.Text = Convert.ToString(form.CodeValues[0]);
            }
            else
            {
                fromBox.Text = Convert.ToString(form.CodeValues[0]);
            }
        }

        private static string JoinCodes(string[] codes)
        {
            StringBuilder text = new StringBuilder();
            foreach (string code in codes)
            {
                if (string.IsNullOrEmpty(code))
                {
                    continue;
                }
                if (text.Length > 0)
                {
                    text.Append('|');
                }
                text.Append(code.Trim());
            }
            return text.ToString();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (combo == null)
            {
                return;
            }
            int height = Math.Max(18, ClientSize.Height);
            int x = LabelSize.Width > 0 ? LabelSize.Width : 80;
            combo.Bounds = new Rectangle(0, 0, x - 2, height);
            int buttonWidth = 20;
            int rest = Math.Max(20, ClientSize.Width - x - buttonWidth - 1);
            bool range = Current != null && Current.ControlType == ConditionCollection.ControlType.Range;
            tilde.Visible = range;
            toBox.Visible = range;
            if (range)
            {
                int half = (rest - 12) / 2;
                fromBox.Bounds = new Rectangle(x, 0, half, height);
                tilde.Bounds = new Rectangle(x + half, 0, 12, height);
                toBox.Bounds = new Rectangle(x + half + 12, 0, half, height);
            }
            else
            {
                fromBox.Bounds = new Rectangle(x, 0, rest, height);
            }
            helpButton.Bounds = new Rectangle(ClientSize.Width - buttonWidth, 0, buttonWidth, height);
        }

        /// <summary>Focuses the value box.</summary>
        public new bool Focus()
        {
            return fromBox.Focus();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            fromBox.Focus();
        }
    }
}
