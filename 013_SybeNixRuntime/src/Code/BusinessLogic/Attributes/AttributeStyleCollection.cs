/*
 * A typed collection of attribute styles, built empty or from any sequence, such as all the styles
 * the attribute manager loads.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Attributes
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class AttributeStyleCollection : DBObjectCollectionBase<AttributeStyle>
    {
        public AttributeStyleCollection()
        {
        }

        public AttributeStyleCollection(IEnumerable<AttributeStyle> collection)
            : base(collection)
        {
        }
    }
}
