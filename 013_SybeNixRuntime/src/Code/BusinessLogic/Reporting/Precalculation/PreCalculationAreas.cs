namespace SybeNix.Runtime.Code.BusinessLogic.Reporting.Precalculation
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// What is worked out before a designed report runs, stored by name in its data definition.
    /// </summary>
    [Flags]
    public enum PreCalculationAreas
    {
        None = 0,

        [Description("As in the report it was made from")]
        UseFromOriginalReport = 1
    }
}
