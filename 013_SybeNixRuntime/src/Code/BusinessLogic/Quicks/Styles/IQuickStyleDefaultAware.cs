namespace SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles
{
    /// <summary>
    /// An object under which test cases are created (the project, a test unit) and that knows
    /// the quick style they get, its own or the one it inherits.
    /// </summary>
    public interface IQuickStyleDefaultAware
    {
        QuickStyle EffectiveDefaultQuickStyleForNewTestCases { get; }
    }
}
