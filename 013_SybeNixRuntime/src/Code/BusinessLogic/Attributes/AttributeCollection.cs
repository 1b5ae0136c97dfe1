/*
 * A typed collection of attributes, built empty or from any sequence, such as the rows the
 * attribute manager loads.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Attributes
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class AttributeCollection : DBObjectCollectionBase<Attribute>
    {
        public AttributeCollection()
        {
        }

        public AttributeCollection(IEnumerable<Attribute> collection)
            : base(collection)
        {
        }
    }
}
