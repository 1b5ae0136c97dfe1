namespace SybeNix.DynamicScripting.Code.TemplateScripting
{
    using System;
    using SybeNix.Runtime.Code.Helper;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// What templates see while they are rendered.
    /// </summary>
    public partial class RenderScope
    {
        /// <summary>
        /// The date with its time, or a placeholder where there is no date.
        /// </summary>
        public static string StaticGetDateStringOrEmptyPlaceholder(DateTime? date)
        {
            return SybeNixDateTimeHelper.IsDateValid(date) ? date.Value.ToString("g") : Resources.RenderScope_EmptyDatePlaceholder;
        }
    }
}
