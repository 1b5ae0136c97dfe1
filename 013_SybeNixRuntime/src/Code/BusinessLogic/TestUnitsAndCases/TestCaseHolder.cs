namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases
{
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;

    /// <summary>
    /// The test case a selection control or dialog hands back.
    /// </summary>
    public class TestCaseHolder
    {
        public TestCaseHolder(TestCase testCase)
        {
            TestCase = testCase;
        }

        public TestCase TestCase { get; }
    }
}
