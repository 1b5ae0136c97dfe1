/*
 * Carries the search text that SearchForTestCasesController passes to the test case fetch.
 */
namespace SybeNix.Main.Search.ForTestCases
{
	sealed class SearchForTestCasesInfo
	{
	    public string SearchFor { get; set; }
	}
}
