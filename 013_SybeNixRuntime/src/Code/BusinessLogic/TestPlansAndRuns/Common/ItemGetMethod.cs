namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common
{
    /// <summary>
    /// Where planned items are read from: Default, FromStateOrElseRefresh and FromMemory take what
    /// the operation's ad-hoc cache already holds; BypassCache reads the database again.
    /// FromTestRuns and LASTEST take a plan's items from its test runs (all that the cumulation
    /// setting lets in, or the latest run only) instead of from its template.
    /// </summary>
    public enum ItemGetMethod
    {
        Default,
        FromStateOrElseRefresh,
        FromMemory,
        BypassCache,
        FromTestRuns,
        LASTEST
    }
}
