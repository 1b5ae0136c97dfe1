/*
 * Holds requirement folders as a typed collection, built empty or from any sequence;
 * RequirementsManager fills it from its folder queries and ID lookups.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.Models
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class ReqFolderCollection : DBObjectCollectionBase<ReqFolder>
    {
        public ReqFolderCollection()
        {
        }

        public ReqFolderCollection(IEnumerable<ReqFolder> collection)
            : base(collection)
        {
        }
    }
}
