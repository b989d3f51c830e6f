// Stand-in for the host's base control library (Selneza.BCL.Windows.Controls and
// .Controls.Container): rounded button, panel, label, check box, split container, and the
// text box, combo box and date box that the labelled condition controls are built from.
// Appearance-only settings are kept as plain properties.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Selneza.BCL.Windows.Controls
{
    public enum InputModeEnum
    {
        Normal,
        Default,
        AllInput,
        AlphaNumeric,
    }

    public enum VerticalAlignment
    {
        Top,
        Middle,
        Center,
        Bottom,
    }

    public enum ClipModes
    {
        Value,
        Exclude,
        ClipOnLostFocus,
    }

    public enum SpecialCultureValues
    {
        None,
    }

    public enum ExpressionStyleEnums
    {
        DataFormat,
    }

    public class RoundedButton : Button
    {
        public RoundedButton()
        {
        }

        public RoundedButton(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }
    }

    public class PanelExt : Panel
    {
    }

    public class LabelExt : Label
    {
        private bool textBold;

        public Color BorderColor { get; set; }

        public bool Resizeble { get; set; }

        public bool TextBold
        {
            get { return textBold; }
            set
            {
                textBold = value;
                Font = new Font(Font, value ? FontStyle.Bold : FontStyle.Regular);
            }
        }
    }

    public class CheckBoxExt : CheckBox
    {
    }

    /// <summary>The text box of the condition controls.</summary>
    public class TextBoxExt : TextBox, ISupportInitialize
    {
        public TextBoxExt()
        {
            BorderStyle = BorderStyle.FixedSingle;
        }

        public bool AutoSkip { get; set; }

        public bool FocusedSelectAll { get; set; }

        public bool IsRaiseDataChangedEvent { get; set; }

        public bool RequireInput { get; set; }

        public bool SelectedAllEnabled { get; set; }

        public Color BorderColor { get; set; }

        public Color DisabledColor { get; set; }

        public Color ReadOnlyColor { get; set; }

        public Color RequireInputColor { get; set; }

        public InputModeEnum InputMode { get; set; }

        public string ValidCharacter { get; set; }

        public VerticalAlignment VerticalAlignment { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (FocusedSelectAll)
            {
                SelectAll();
            }
        }
    }

    /// <summary>The editing box inside the date box.</summary>
    public class MaskEditBoxExt : TextBoxExt
    {
        public ClipModes ClipMode { get; set; }

        public CultureInfo Culture { get; set; }

        public string Mask { get; set; }

        public decimal MinValue { get; set; }

        public int PaddingCharacterInt { get; set; }

        public int PassivePromptCharacterInt { get; set; }

        public int PromptCharacterInt { get; set; }

        public SpecialCultureValues SpecialCultureValue { get; set; }

        public bool UseLocaleDefault { get; set; }

        public bool UseUserOverride { get; set; }
    }

    /// <summary>
    /// A date box: its Text is shown as yyyy/MM/dd (mask ####/##/##); it takes yyyyMMdd, yyyy/MM/dd
    /// or a date in the current culture, and an unreadable text is kept as typed.
    /// </summary>
    public class DateTextBoxExt : UserControl, ISupportInitialize
    {
        private readonly MaskEditBoxExt box;

        public DateTextBoxExt()
        {
            box = new MaskEditBoxExt();
            box.Dock = DockStyle.Fill;
            box.MaxLength = 10;
            box.Leave += delegate { box.Text = Normalize(box.Text); };
            Controls.Add(box);
            Size = new Size(80, 18);
        }

        public MaskEditBoxExt MaskEditBox
        {
            get { return box; }
        }

        [Browsable(true)]
        public override string Text
        {
            get { return box == null ? string.Empty : box.Text; }
            set
            {
                if (box != null)
                {
                    box.Text = Normalize(value);
                }
            }
        }

        /// <summary>The digits of the text: yyyyMMdd for a complete date.</summary>
        public string DigitText
        {
            get
            {
                System.Text.StringBuilder digits = new System.Text.StringBuilder();
                foreach (char c in box.Text)
                {
                    if (char.IsDigit(c))
                    {
                        digits.Append(c);
                    }
                }
                return digits.ToString();
            }
        }

        public string Mask { get; set; }

        public DateTime MaxDate { get; set; }

        public DateTime MinDate { get; set; }

        public DateTime Value { get; set; }

        public bool Modified { get; set; }

        public bool ShowToDay { get; set; }

        public bool ShowTodayCircle { get; set; }

        public bool ShowUpDown { get; set; }

        public bool VisibleButton { get; set; }

        public Color CalendarBackColor { get; set; }

        public Color DayColor { get; set; }

        public Color FriDayColor { get; set; }

        public Color MaskBackColor { get; set; }

        public Color SelectedDayColor { get; set; }

        public Color SunDayColor { get; set; }

        public Color TitleBackColor { get; set; }

        public Color TitleForeColor { get; set; }

        public Color ToDayColor { get; set; }

        public Color TrailingForeColor { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            box.Focus();
        }

        internal static string Normalize(string text)
        {
            if (string.IsNullOrEmpty(text) || text.Trim().Length == 0)
            {
                return string.Empty;
            }
            text = text.Trim();
            DateTime date;
            if (DateTime.TryParseExact(text, new string[] { "yyyyMMdd", "yyyy/MM/dd", "yyyy-MM-dd", "yyyy.MM.dd" },
                CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
            {
                return date.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            }
            return text;
        }
    }

    /// <summary>The combo box of the condition controls.</summary>
    public class ComboBoxExt : ComboBox, ISupportInitialize
    {
        public ComboBoxExt()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public Color DisabledBackColor { get; set; }

        public Color FlatBorderColor { get; set; }

        public Color RequireInputColor { get; set; }

        public bool IsChangeableDropDownStyle { get; set; }

        public bool ReadOnlyBpControl { get; set; }

        public bool RequireInput { get; set; }

        /// <summary>Without TotalInclude: the list starts with no selection (= all).</summary>
        public bool SelectTotalInclude { get; set; }

        /// <summary>The list starts with a "전체" (all) entry whose value is "".</summary>
        public bool TotalInclude { get; set; }

        public int TimerIntervalu { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace Selneza.BCL.Windows.Controls.Controls.Container
{
    public class SplitContainerExt : SplitContainer
    {
    }
}
