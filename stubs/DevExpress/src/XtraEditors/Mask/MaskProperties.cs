// Stand-in for DevExpress XtraEditors.Mask: the input mask settings of a text editor (kept, not enforced).
namespace DevExpress.XtraEditors.Mask {
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, TimeSpan, Custom }
    public enum AutoCompleteType { Default, None, Strong, Optimistic }

    public class MaskProperties {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = string.Empty;
        public bool ShowPlaceHolders { get; set; } = true;
        public bool SaveLiteral { get; set; } = true;
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool UseMaskAsDisplayFormat { get; set; }
        public char PlaceHolder { get; set; } = '_';
        public bool BeepOnError { get; set; }
        public AutoCompleteType AutoComplete { get; set; }
    }
}
