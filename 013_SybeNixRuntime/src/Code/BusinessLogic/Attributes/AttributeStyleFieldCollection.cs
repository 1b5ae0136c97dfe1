/*
 * A typed collection of the fields of an attribute style, built empty or from any sequence, such
 * as the fields GetAttributeStyleFields loads.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Attributes
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class AttributeStyleFieldCollection : DBObjectCollectionBase<AttributeStyleField>
    {
        public AttributeStyleFieldCollection()
        {
        }

        public AttributeStyleFieldCollection(IEnumerable<AttributeStyleField> collection)
            : base(collection)
        {
        }
    }
}
