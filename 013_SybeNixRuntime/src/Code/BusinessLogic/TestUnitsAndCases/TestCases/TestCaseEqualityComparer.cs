namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
    using System.Collections.Generic;

    /// <summary>
    /// Two test cases are the same when they have the same ID, whichever objects hold them.
    /// </summary>
    public class TestCaseEqualityComparer : IEqualityComparer<TestCase>
    {
        public bool Equals(TestCase x, TestCase y)
        {
            return ReferenceEquals(x, y) || (x != null && y != null && x.ID == y.ID);
        }

        public int GetHashCode(TestCase obj)
        {
            return obj?.ID ?? 0;
        }
    }
}
