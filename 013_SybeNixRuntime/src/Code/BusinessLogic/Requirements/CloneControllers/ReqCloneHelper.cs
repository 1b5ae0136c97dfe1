/*
 * Gives a new requirement folder, document or chapter the source's title, description, attributes
 * and attachments and a place after its siblings; the folder, document and chapter clone
 * controllers each call it.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.CloneControllers
{
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.Attachments;
    using SybeNix.Runtime.Code.BusinessLogic.Attributes;
    using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
    using ZetaAsync;

    internal static class ReqCloneHelper
    {
        /// <summary>
        /// Takes over title, description, attributes and attachments, places the copy last beside
        /// the given siblings and stores it.
        /// </summary>
        public static T StoreCopy<T>(ReqObjectBase source, T clone, IOrderPosition[] siblings)
            where T : ReqObjectBase
        {
            clone.Title = source.Title;
            clone.Description = source.Description;
            // One past the highest sibling position, e.g. siblings at 0, 3 and 5 give 6; with no
            // siblings DefaultIfEmpty(-1) yields -1, so the copy gets 0.
            clone.OrderPosition = siblings.Select(sibling => sibling.OrderPosition).DefaultIfEmpty(-1).Max() + 1;
            // The copy is stored before its attributes and attachments are copied to it.
            clone.Store();
            AttributeCloneController.CopyAttributesFrom(clone, clone.Project, source);
            AttachmentCloneController.CopyAttachmentsFrom(clone, clone.Project, source);
            return clone;
        }
    }
}
