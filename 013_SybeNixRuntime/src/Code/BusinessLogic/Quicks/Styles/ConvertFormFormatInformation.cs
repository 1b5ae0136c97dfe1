namespace SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles
{
    /// <summary>
    /// How <see cref="QuickStyleField.ConvertValue"/> prepares a stored cell value for a grid.
    /// </summary>
    public sealed class ConvertFormFormatInformation
    {
        public bool AllowMarkdown { get; set; }

        /// <summary>
        /// The text becomes the value of the field's type (number, date, yes/no).
        /// </summary>
        public bool Convert { get; set; }

        public bool IsDuringEditing { get; set; }
    }
}
