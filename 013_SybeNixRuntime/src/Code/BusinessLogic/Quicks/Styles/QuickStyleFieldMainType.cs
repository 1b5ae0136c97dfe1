namespace SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles
{
    /// <summary>
    /// What a field of a quick style holds: an input of a test case's step (which the importers
    /// fill as Text or Field), an expected result (a check box), the test result, a field of the
    /// user's own, or an internal field the grids fill themselves.
    /// </summary>
    public enum QuickStyleFieldMainType
    {
        Step_Input,
        ExpectedResult,
        MainTestResultProperty,
        User,
        Internal,

        Text = Step_Input,
        Field = Step_Input,
        Result = MainTestResultProperty,
        TestResult = MainTestResultProperty
    }
}
