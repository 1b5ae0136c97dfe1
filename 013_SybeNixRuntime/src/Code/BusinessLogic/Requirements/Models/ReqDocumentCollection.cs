/*
 * A ReqDocument list, either empty or filled from a sequence such as a folder's or the root's
 * documents.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.Models
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class ReqDocumentCollection : DBObjectCollectionBase<ReqDocument>
    {
        public ReqDocumentCollection()
        {
        }

        public ReqDocumentCollection(IEnumerable<ReqDocument> collection)
            : base(collection)
        {
        }
    }
}
