namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common
{
    /// <summary>
    /// How planned items are gathered: where from, with which ad-hoc cache, and whether the
    /// project's test run cumulation setting is ignored (every run counts then).
    /// </summary>
    public class ItemGetInformation
    {
        public ItemGetMethod ItemGetMethod { get; set; }

        public AdHocBusinessLogicCache AdHocCache { get; set; }

        public bool IgnoreTestRunCumulationSettings { get; set; }

        public bool UsesCache => AdHocCache != null && ItemGetMethod != ItemGetMethod.BypassCache;
    }
}
