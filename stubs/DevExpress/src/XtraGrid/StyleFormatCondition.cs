// Stand-in for DevExpress XtraGrid: a condition that gives matching cells or rows an appearance.
using System;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid {
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

    public class StyleFormatCondition {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatConditionEnum Condition { get; set; }
        public GridColumn Column { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public bool ApplyToRow { get; set; }

        internal bool Matches(object value) {
            int Cmp(object other) => value is IComparable c && other != null && value.GetType() == other.GetType() ? c.CompareTo(other) : string.Compare(Convert.ToString(value), Convert.ToString(other), StringComparison.Ordinal);
            switch (Condition) {
                case FormatConditionEnum.Equal: return Equals(Convert.ToString(value), Convert.ToString(Value1));
                case FormatConditionEnum.NotEqual: return !Equals(Convert.ToString(value), Convert.ToString(Value1));
                case FormatConditionEnum.Less: return Cmp(Value1) < 0;
                case FormatConditionEnum.Greater: return Cmp(Value1) > 0;
                case FormatConditionEnum.LessOrEqual: return Cmp(Value1) <= 0;
                case FormatConditionEnum.GreaterOrEqual: return Cmp(Value1) >= 0;
                case FormatConditionEnum.Between: return Cmp(Value1) >= 0 && Cmp(Value2) <= 0;
                case FormatConditionEnum.NotBetween: return Cmp(Value1) < 0 || Cmp(Value2) > 0;
                // The Expression condition always gives false in this stub, while DevExpress
                // evaluates an expression for it; the stub has no Expression property to hold one.
                default: return false;
            }
        }
    }
}
