/*
 * The fields of one quick style, in the order they were given, with a lookup by name.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles
{
    using System.Collections.Generic;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class QuickStyleFieldCollection : DBObjectCollectionBase<QuickStyleField>
    {
        public QuickStyleFieldCollection()
        {
        }

        public QuickStyleFieldCollection(IEnumerable<QuickStyleField> collection)
            : base(collection)
        {
        }

        public QuickStyleField GetQuickStyleFieldByName(string name)
        {
            // Exact, case-sensitive match; returns the first of several matching fields, or null
            // if none match.
            return this.FirstOrDefault(field => field.Name == name);
        }
    }
}
