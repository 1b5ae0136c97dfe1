/*
 * A QuickStyle list, either empty or filled from a sequence such as the rows GetAllQuickStyles
 * loads.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class QuickStyleCollection : DBObjectCollectionBase<QuickStyle>
    {
        public QuickStyleCollection()
        {
        }

        public QuickStyleCollection(IEnumerable<QuickStyle> collection)
            : base(collection)
        {
        }
    }
}
