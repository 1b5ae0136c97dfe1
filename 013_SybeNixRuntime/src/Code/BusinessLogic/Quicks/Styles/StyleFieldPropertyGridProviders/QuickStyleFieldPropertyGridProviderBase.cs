namespace SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles.StyleFieldPropertyGridProviders
{
    using System;

    /// <summary>
    /// The settings of a quick style field that the field's editor shows in a property grid and
    /// the quick grids read; a field type with settings of its own derives from it.
    /// </summary>
    public class QuickStyleFieldPropertyGridProviderBase
    {
        public bool AllowMarkdown { get; set; }

        public int DefaultWidthInGrids { get; set; } = 150;

        public bool HasFixedWidthInGrids { get; set; }

        public string DefaultValue { get; set; }

        /// <summary>
        /// The default value with environment variables (e.g. %USERNAME%) filled in.
        /// </summary>
        public string DefaultValueExpanded => DefaultValue == null ? null : Environment.ExpandEnvironmentVariables(DefaultValue);

        internal static QuickStyleFieldPropertyGridProviderBase CreateFor(QuickStyleField field)
        {
            if (field.FieldMainType == QuickStyleFieldMainType.ExpectedResult)
            {
                return new QuickStyleFieldPropertyGridProviderResultAsCheckBox();
            }

            switch (field.FieldType)
            {
                case QuickStyleFieldType.NumberInteger:
                    return new QuickStyleFieldPropertyGridProviderGenericNumericIntegerUpDown();
                case QuickStyleFieldType.EnumeratedOneSelectDropDown:
                    return new QuickStyleFieldPropertyGridProviderGenericDropDownList();
                default:
                    return new QuickStyleFieldPropertyGridProviderBase();
            }
        }
    }
}
