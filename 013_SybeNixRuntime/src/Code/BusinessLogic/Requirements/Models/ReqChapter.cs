/*
 * A row of ReqChapters that stores its DocumentID and ParentChapterID, with 0 meaning none. The
 * object properties look these IDs up through Manager on every read. For ordering, a chapter's
 * parent is its parent chapter, or its document for a top-level chapter, and its children are its
 * sub-chapters. Review state is loaded and stored through ReviewFields alongside the row. Delete
 * removes the whole sub-tree before the chapter itself.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.Models
{
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using Ralvenor.VoyagerLibrary.Tools;
    using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.Chaining;
    using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
    using SybeNix.Runtime.Code.BusinessLogic.OrderPositions;
    using SybeNix.Runtime.Code.BusinessLogic.Reviews;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// A chapter of a requirements document: a top-level chapter has the document as its parent,
    /// a sub-chapter its parent chapter. Every chapter knows its document.
    /// </summary>
    public class ReqChapter : ReqObjectBase, IChainElement, IReviewable, IBugTrackerAware
    {
        public IDynamicSettingsProvider ParentDynamicSettingsProvider => Project;

        public ReviewItemState ReviewState { get; set; }

        public int ReviewUserGroupID { get; set; }

        public int ReviewStarterUserID { get; set; }

        public string ReviewMostRecentComment { get; set; }

        /// <summary>
        /// Review identifies the chapter by its own row ID and table.
        /// </summary>
        public int ReviewItemID => ID;

        public string ReviewItemTableName => TableName;

        public string UserReadableReviewItemEditState => StringHelper.GetEnumDescription(ReviewState);

        public int DocumentID { get; set; }

        public int ParentChapterID { get; set; }

        public ReqDocument Document
        {
            // An ID of 0 or less returns null without a lookup.
            get { return DocumentID > 0 ? Manager.GetReqDocumentByID(DocumentID) : null; }
            set { DocumentID = value?.ID ?? 0; }
        }

        /// <summary>
        /// The parent chapter, null for a top-level chapter. Setting it moves the chapter into
        /// the parent's document.
        /// </summary>
        public ReqChapter ParentChapter
        {
            get { return ParentChapterID > 0 ? Manager.GetChapterByID(ParentChapterID) : null; }
            set
            {
                // Setting null clears only the parent ID and keeps DocumentID, so the chapter
                // becomes top-level in the same document.
                ParentChapterID = value?.ID ?? 0;
                if (value != null)
                {
                    // Copies the parent's document so a chapter and its parent always share one
                    // document.
                    DocumentID = value.DocumentID;
                }
            }
        }

        /// <summary>
        /// An empty chapter gets an empty collection without a query.
        /// </summary>
        public ReqChapterCollection ChildChapters =>
            IsNullOrEmpty(this) ? new ReqChapterCollection() : Manager.GetChildChapters(this);

        int IChainElement.ChainItemID => ID;

        string IChainElement.ChainItemTableName => TableName;

        string IChainElement.ChainItemName => TitleIntelligent;

        string IChainElement.ChainItemUserReadableType => UserReadableObjectType;

        string IChainElement.ChainItemVisualParentPath => VisualParentPath;

        string IChainElement.ChainItemCustomStatus => null;

        /// <summary>
        /// A chapter counts as hot-linkable only when its document resolves.
        /// </summary>
        bool IChainElement.IsHotLinkable => Document != null;

        public override string TableName => "ReqChapters";

        public override string ShortTableName => "RC";

        public override string UserReadableObjectType => Resources.ReqChapter_UserReadableObjectType;

        /// <summary>
        /// The cast gives "??" a common type. A top-level chapter has no parent chapter and falls
        /// back to its document.
        /// </summary>
        public override IOrderPositionExtended ParentOrderPositionItem => (IOrderPositionExtended)ParentChapter ?? Document;

        public override IOrderPositionExtended[] ChildOrderPositionItems => ChildChapters.ToArray();

        /// <summary>
        /// Empty, because a chapter always sits below a document and never at the root.
        /// </summary>
        protected override IOrderPositionExtended[] RootOrderPositionItems => new IOrderPositionExtended[0];

        /// <summary>
        /// ParentChapterID 7 gives 7; ParentChapterID 0 with DocumentID 3 gives 3, the document's
        /// ID.
        /// </summary>
        public override int ParentHierarchyItemID => ParentChapterID > 0 ? ParentChapterID : DocumentID;

        /// <summary>
        /// For a document the parent chapter is cleared first, so the chapter becomes top-level
        /// there. For a chapter, the ParentChapter setter also copies its DocumentID. Any other
        /// parent changes nothing.
        /// </summary>
        protected override void SetParent(IHierarchy parent)
        {
            var document = parent as ReqDocument;
            if (document != null)
            {
                ParentChapterID = 0;
                Document = document;
            }
            else if (parent is ReqChapter)
            {
                ParentChapter = (ReqChapter)parent;
            }
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            // Null foreign keys read as 0, meaning no document or no parent chapter.
            DocumentID = DBHelper.ReadField(row["ReqDocumentID"], 0);
            ParentChapterID = DBHelper.ReadField(row["ParentReqChapterID"], 0);
            ReviewFields.Load(this, row);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["ReqDocumentID"] = WriteID(DocumentID);
            row["ParentReqChapterID"] = WriteID(ParentChapterID);
            ReviewFields.Store(this, row);
        }

        public override void Delete()
        {
            if (IsNullOrEmpty(this))
            {
                return;
            }

            // Sub-chapters go first, each deleting its own children, so the whole sub-tree is
            // removed before this row.
            foreach (var chapter in ChildChapters)
            {
                chapter.Delete();
            }

            // Called after the children are gone and before the row itself is deleted.
            ChainingManager.ResetUniqueIDs(this, false);
            base.Delete();
        }
    }
}
