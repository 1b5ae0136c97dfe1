namespace SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles
{
    /// <summary>
    /// How a field of a quick style is edited in the quick grids.
    /// </summary>
    public enum QuickStyleFieldType
    {
        Text,
        TextSingle,
        TextMulti,
        Number,
        NumberInteger,
        Boolean,
        YesNoSwitcher,
        DateSelector,
        EditableHyperlink,
        EnumeratedOneSelectDropDown,
        EnumeratedOneSelectCheckBoxes,
        Data
    }
}
