namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
    using System.Collections.Generic;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class TestCaseVariantCollection : DBObjectCollectionBase<TestCaseVariant>
    {
        public TestCaseVariantCollection()
        {
        }

        public TestCaseVariantCollection(IEnumerable<TestCaseVariant> collection)
            : base(collection)
        {
        }

        /// <summary>
        /// Changes when a variant is added, removed, moved, made primary or rewritten, so that an
        /// editor can tell whether the variants changed.
        /// </summary>
        public string CalculateHash()
        {
            var text = string.Join("\u0002", this.Select(variant => string.Join("\u0001",
                variant.ID, variant.OrderPosition, variant.IsPrimary, variant.TestStepsDescription,
                variant.PrerequisitesDescription, variant.ExpectedResultsDescription)));
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                return System.BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(text)));
            }
        }
    }
}
