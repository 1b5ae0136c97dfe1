/*
 * Wraps one style field and derives display facts from its field type. These are the .NET type of
 * its values, whether it shows in lists, whether Markdown is allowed and its grid column width.
 * Nothing is cached; every property reads the field again.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Attributes
{
    using System;

    /// <summary>
    /// How values of a style field are typed and shown, from its field type and settings.
    /// </summary>
    public class AttributeStyleFieldInfo
    {
        private readonly AttributeStyleField _field;

        public AttributeStyleFieldInfo(AttributeStyleField field)
        {
            _field = field;
        }

        public bool IsPromoted => _field.IsPromoted;

        public bool AllowMultipleInstances => _field.AllowMultipleInstances;

        /// <summary>
        /// Several field types share one value type: the date types map to DateTime, the yes/no and
        /// checkbox types to bool, and the integer types to int. Every other type maps to string.
        /// </summary>
        public Type NetType
        {
            get
            {
                switch (_field.FieldType)
                {
                    case AttributeStyleFieldType.Date:
                    case AttributeStyleFieldType.DateTime:
                    case AttributeStyleFieldType.DateField:
                        return typeof(DateTime);
                    case AttributeStyleFieldType.YesNo:
                    case AttributeStyleFieldType.Check:
                    case AttributeStyleFieldType.Checkbox:
                    case AttributeStyleFieldType.CheckBoxField:
                    case AttributeStyleFieldType.Logical:
                        return typeof(bool);
                    case AttributeStyleFieldType.Int:
                    case AttributeStyleFieldType.Integer:
                    case AttributeStyleFieldType.NumberField:
                        return typeof(int);
                    default:
                        return typeof(string);
                }
            }
        }

        /// <summary>
        /// Hidden, button, separator and label fields hold no value to show in a list column.
        /// </summary>
        public bool IsListDisplayable
        {
            get
            {
                switch (_field.FieldType)
                {
                    case AttributeStyleFieldType.Hidden:
                    case AttributeStyleFieldType.HiddenLarge:
                    case AttributeStyleFieldType.Button:
                    case AttributeStyleFieldType.Separator:
                    case AttributeStyleFieldType.LabelLeft:
                    case AttributeStyleFieldType.LabelRight:
                        return false;
                    default:
                        return true;
                }
            }
        }

        /// <summary>
        /// Only the four multi-line text types allow Markdown.
        /// </summary>
        public bool AllowMarkdown =>
            _field.FieldType == AttributeStyleFieldType.Memo || _field.FieldType == AttributeStyleFieldType.MultilineString ||
            _field.FieldType == AttributeStyleFieldType.LongText || _field.FieldType == AttributeStyleFieldType.LongTextField;

        /// <summary>
        /// Yes/no and date columns take a fixed width in grids; text columns share the rest.
        /// </summary>
        public bool HasFixedWidthInGrids => NetType != typeof(string);

        /// <summary>
        /// Example: a Checkbox field gives 60, a text field 150, and a date or integer field 100.
        /// </summary>
        public int DefaultWidthInGrids => NetType == typeof(bool) ? 60 : NetType == typeof(string) ? 150 : 100;
    }
}
