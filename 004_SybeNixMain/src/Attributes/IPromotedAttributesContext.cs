/*
 * Gives access to the object being edited and to the live value of a named attribute.
 */
using SybeNix.Runtime.Code.BusinessObjects.Base;

namespace SybeNix.Main.Attributes
{
    public interface IPromotedAttributesContext
    {
        DBObjectBase ItemToEdit { get; }

        string GetLiveAttributeValue(string attributeName);
    }
}
