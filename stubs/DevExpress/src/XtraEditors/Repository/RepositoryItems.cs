// Stand-in for DevExpress XtraEditors.Repository: the settings of each kind of editor.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository {
    public class RepositoryItemTextEdit : RepositoryItem {
        int maxLength;
        char passwordChar;
        bool useSystemPasswordChar;
        CharacterCasing characterCasing;

        public MaskProperties Mask { get; } = new MaskProperties();
        public int MaxLength { get => maxLength; set { maxLength = value; OnPropertiesChanged(); } }
        public char PasswordChar { get => passwordChar; set { passwordChar = value; OnPropertiesChanged(); } }
        public bool UseSystemPasswordChar { get => useSystemPasswordChar; set { useSystemPasswordChar = value; OnPropertiesChanged(); } }
        public CharacterCasing CharacterCasing { get => characterCasing; set { characterCasing = value; OnPropertiesChanged(); } }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public bool HideSelection { get; set; } = true;

        /// <summary>Raised before the editor's context menu opens; handlers add their items to the menu.</summary>
        public event BeforeShowMenuEventHandler BeforeShowMenu;

        internal bool HasBeforeShowMenu => BeforeShowMenu != null;

        internal void RaiseBeforeShowMenu(object sender, BeforeShowMenuEventArgs e) => BeforeShowMenu?.Invoke(sender, e);
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit {
        ScrollBars scrollBars = ScrollBars.Vertical;
        bool wordWrap = true, acceptsReturn = true, acceptsTab;

        public ScrollBars ScrollBars { get => scrollBars; set { scrollBars = value; OnPropertiesChanged(); } }
        public bool WordWrap { get => wordWrap; set { wordWrap = value; OnPropertiesChanged(); } }
        public bool AcceptsReturn { get => acceptsReturn; set { acceptsReturn = value; OnPropertiesChanged(); } }
        public bool AcceptsTab { get => acceptsTab; set { acceptsTab = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit {
        TextEditStyles textEditStyle;

        public RepositoryItemButtonEdit() {
            Buttons.Changed += (s, e) => OnPropertiesChanged();
        }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnPropertiesChanged(); } }

        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) {
            ButtonPressed?.Invoke(sender, e);
            ButtonClick?.Invoke(sender, e);
        }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit {
        public ShowDropDown ShowDropDown { get; set; } = ShowDropDown.SingleClick;
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase {
        int dropDownRows = 7;
        bool sorted;

        public RepositoryItemComboBox() { Items.Changed += (s, e) => OnPropertiesChanged(); }

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get => dropDownRows; set { dropDownRows = value; OnPropertiesChanged(); } }
        public bool AutoComplete { get; set; } = true;
        public bool Sorted { get => sorted; set { sorted = value; OnPropertiesChanged(); } }
        public int ActionButtonIndex { get; set; }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox {
        public RepositoryItemImageComboBox() { Items.Changed += (s, e) => OnPropertiesChanged(); }
        public new ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public override string GetDisplayText(object editValue) => Items.GetItem(editValue)?.Description ?? base.GetDisplayText(editValue);
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase {
        public RepositoryItemCheckedComboBoxEdit() { Items.Changed += (s, e) => OnPropertiesChanged(); }
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public char SeparatorChar { get; set; } = ',';
        public bool SelectAllItemVisible { get; set; } = true;
        public string SelectAllItemCaption { get; set; } = "(Select All)";
        public int DropDownRows { get; set; } = 7;

        /// <summary>Fills the items with the values of a flags enumeration.</summary>
        public void SetFlags(Type enumType) {
            Items.BeginUpdate();
            Items.Clear();
            foreach (var v in Enum.GetValues(enumType)) if (Convert.ToInt64(v) != 0) Items.Add(new CheckedListBoxItem(v, v.ToString()));
            Items.EndUpdate();
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit {
        decimal minValue, maxValue, increment = 1;
        bool isFloatValue = true;

        public decimal MinValue { get => minValue; set { minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get => maxValue; set { maxValue = value; OnPropertiesChanged(); } }
        public decimal Increment { get => increment; set { increment = value; OnPropertiesChanged(); } }
        public bool IsFloatValue { get => isFloatValue; set { isFloatValue = value; OnPropertiesChanged(); } }
        public event EventHandler ValueChanged;
        internal void RaiseValueChanged(object sender) => ValueChanged?.Invoke(sender, EventArgs.Empty);
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit {
    }

    public class RepositoryItemTimeSpanEdit : RepositoryItemTimeEdit {
        public DateTime TouchUIMinValue { get; set; }
        public DateTime TouchUIMaxValue { get; set; }
    }

    /// <summary>Shows rich text (here HTML) as its plain text.</summary>
    public class RepositoryItemRichTextEdit : RepositoryItem {
        public bool ShowCaretInReadOnly { get; set; } = true;
        public XtraRichEdit.DocumentFormat DocumentFormat { get; set; }

        /// <summary>
        /// Only Html is turned into text, by putting a space in place of each tag and decoding
        /// entities. Any other DocumentFormat, such as Rtf, comes back as its raw text, unlike
        /// DevExpress, which loads the document and shows its content.
        /// </summary>
        public override string GetDisplayText(object editValue) {
            var text = base.GetDisplayText(editValue);
            return DocumentFormat == XtraRichEdit.DocumentFormat.Html ? System.Net.WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Replace(text, "<[^>]*>", " ")).Trim() : text;
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase {
        DateTime minValue = DateTime.MinValue, maxValue = DateTime.MaxValue;

        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public DateTime MinValue { get => minValue; set { minValue = value; OnPropertiesChanged(); } }
        public DateTime MaxValue { get => maxValue; set { maxValue = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemCheckEdit : RepositoryItem {
        string caption;
        CheckStyles checkStyle;
        bool allowGrayed;

        public string Caption { get => caption; set { caption = value; OnPropertiesChanged(); } }
        public CheckStyles CheckStyle { get => checkStyle; set { checkStyle = value; OnPropertiesChanged(); } }
        public int RadioGroupIndex { get; set; } = -1;
        public bool AllowGrayed { get => allowGrayed; set { allowGrayed = value; OnPropertiesChanged(); } }
        public string DisplayValueChecked { get; set; }
        public string DisplayValueUnchecked { get; set; }
        public string DisplayValueGrayed { get; set; }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public VertAlignment GlyphVerticalAlignment { get; set; }
        public bool AutoWidth { get; set; }
        public Image PictureChecked { get; set; }
        public Image PictureUnchecked { get; set; }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit {
        public string Caption { get; set; }
        public Color LinkColor { get; set; }
        public bool SingleClick { get; set; }
        public event OpenLinkEventHandler OpenLink;
        internal void RaiseOpenLink(object sender, OpenLinkEventArgs e) => OpenLink?.Invoke(sender, e);
    }

    public class RepositoryItemPictureEdit : RepositoryItem {
        PictureSizeMode sizeMode;

        public PictureSizeMode SizeMode { get => sizeMode; set { sizeMode = value; OnPropertiesChanged(); } }
        public double ZoomAccelerationFactor { get; set; } = 1;
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem {
        int speed = 100;
        public int MarqueeAnimationSpeed { get => speed; set { speed = value; OnPropertiesChanged(); } }
        /// <summary>
        /// Unlike the other settings, Stopped does not call OnPropertiesChanged, so a change to it
        /// reaches the bar only the next time the settings are applied; in DevExpress, setting
        /// Stopped halts or restarts the animation at once.
        /// </summary>
        public bool Stopped { get; set; }
    }
}
