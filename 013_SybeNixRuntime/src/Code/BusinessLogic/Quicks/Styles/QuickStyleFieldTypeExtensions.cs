namespace SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles
{
    using System;

    public static class QuickStyleFieldTypeExtensions
    {
        /// <summary>
        /// The type of a grid column that holds values of the field type, as ConvertValue gives them.
        /// </summary>
        public static Type NetType(this QuickStyleFieldType fieldType)
        {
            switch (fieldType)
            {
                case QuickStyleFieldType.NumberInteger:
                    return typeof(int);
                case QuickStyleFieldType.DateSelector:
                    return typeof(DateTime);
                case QuickStyleFieldType.EnumeratedOneSelectCheckBoxes:
                case QuickStyleFieldType.YesNoSwitcher:
                    return typeof(bool);
                default:
                    return typeof(string);
            }
        }
    }
}
