namespace SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles
{
    /// <summary>
    /// What a field of a quick style holds: a step's text, its expected result, the result, a
    /// field of the user's own, or an internal field the grids fill themselves.
    /// </summary>
    public enum QuickStyleFieldMainType
    {
        Text,
        Step,
        ExpectedResult,
        Result,
        MainTestResultProperty,
        Field,
        User,
        Internal
    }
}
