/*
 * Type converter for enums whose members carry a DescriptionAttribute: values are shown as their
 * descriptions, and descriptions are turned back into values. EnumConverter handles members
 * without a description and all other conversions.
 */
namespace SybeNix.Runtime.Code.Localization
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Shows the values of an enum in the property grid by their (localizable) descriptions.
    /// </summary>
    public class EnumDescriptionConverter : EnumConverter
    {
        public EnumDescriptionConverter(Type type)
            : base(type)
        {
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value != null && EnumType.IsInstanceOfType(value))
            {
                // Enum.GetName is null for a value with no named member, such as a combination of
                // flags; then no field is found and the base converter shows the value.
                var field = EnumType.GetField(Enum.GetName(EnumType, value) ?? string.Empty);
                var description = field?.GetCustomAttribute<DescriptionAttribute>();
                if (description != null)
                {
                    return description.Description;
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string text)
            {
                // The first public static field whose description equals the text exactly
                // (case-sensitive, current culture) wins. A LocalizableDescriptionAttribute also
                // matches here and answers with its localized text.
                var field = EnumType.GetFields(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(f =>
                    string.Equals(f.GetCustomAttribute<DescriptionAttribute>()?.Description, text, StringComparison.CurrentCulture));
                if (field != null)
                {
                    return field.GetValue(null);
                }
            }

            return base.ConvertFrom(context, culture, value);
        }
    }
}
