namespace SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles
{
    /// <summary>
    /// How a field of a quick style is edited in the quick grids. The grids of test cases and of
    /// results name the same types in two spellings; each pair is one value.
    /// </summary>
    public enum QuickStyleFieldType
    {
        TextSingle,
        TextMulti,
        NumberInteger,
        DateSelector,
        EnumeratedOneSelectCheckBoxes,
        EnumeratedOneSelectDropDown,
        EditableHyperlink,
        YesNoSwitcher,

        Text_Single = TextSingle,
        Text_Multi = TextMulti,
        Number_Integer = NumberInteger,
        Data_Date = DateSelector,
        Boolean = EnumeratedOneSelectCheckBoxes,
        Text_SingleSuggest = EnumeratedOneSelectDropDown,
        Text_EditableHyperlink = EditableHyperlink
    }
}
