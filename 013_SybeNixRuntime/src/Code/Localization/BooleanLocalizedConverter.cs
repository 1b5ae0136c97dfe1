/*
 * Type converter that shows bools in the property grid with the resource texts for true and false
 * and reads those texts back. BooleanConverter handles every other case.
 */
namespace SybeNix.Runtime.Code.Localization
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// Shows a bool in the property grid with the runtime's own texts for true and false.
    /// </summary>
    public class BooleanLocalizedConverter : BooleanConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only bool-to-string goes through the resources; all other targets keep the base
            // conversion.
            if (destinationType == typeof(string) && value is bool b)
            {
                return b ? Resources.BooleanLocalizedConverter_True : Resources.BooleanLocalizedConverter_False;
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string s)
            {
                // Input is trimmed and compared in the current culture ignoring case, so ' TRUE '
                // matches a resource text 'True'. Text that matches neither falls to the base
                // converter.
                s = s.Trim();
                if (string.Equals(s, Resources.BooleanLocalizedConverter_True, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }

                if (string.Equals(s, Resources.BooleanLocalizedConverter_False, StringComparison.CurrentCultureIgnoreCase))
                {
                    return false;
                }
            }

            return base.ConvertFrom(context, culture, value);
        }
    }
}
