using SybeNix.Runtime.Code.BusinessObjects.Base;

namespace SybeNix.Main.UI.Attributes
{
    /// <summary>
    /// Support context for promoted attributes.
    /// </summary>
    public interface IPromotedAttributesContext
    {
        /// <summary>
        /// The object whose attributes are being edited.
        /// </summary>
        DBObjectBase ItemToEdit { get; }
        /// <summary>
        /// Returns an attribute's current value as held by the editor, which may differ from what
        /// is stored on ItemToEdit.
        /// </summary>
        string GetLiveAttributeValue (string attributeName);
    }
}
