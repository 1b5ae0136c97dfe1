/*
 * A ReqChapter list, either empty or filled from a sequence such as a document's or chapter's
 * children.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.Models
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class ReqChapterCollection : DBObjectCollectionBase<ReqChapter>
    {
        public ReqChapterCollection()
        {
        }

        public ReqChapterCollection(IEnumerable<ReqChapter> collection)
            : base(collection)
        {
        }
    }
}
