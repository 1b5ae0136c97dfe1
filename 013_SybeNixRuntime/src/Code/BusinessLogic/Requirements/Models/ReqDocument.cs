/*
 * A row of ReqDocuments with a FolderID, where 0 means the document sits at the root. For ordering
 * its parent is the folder and its children are the top-level chapters. A root document's siblings
 * are built from the root folders and root documents. Delete removes the chapters, and with them
 * their sub-chapters, before the document row.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.Models
{
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
    using SybeNix.Runtime.Code.BusinessLogic.OrderPositions;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// A requirements document, in a folder or at the root, holding its top-level chapters.
    /// </summary>
    public class ReqDocument : ReqObjectBase
    {
        public int FolderID { get; set; }

        public ReqFolder Folder
        {
            get { return FolderID > 0 ? Manager.GetReqFolderByID(FolderID) : null; }
            set { FolderID = value?.ID ?? 0; }
        }

        /// <summary>
        /// The top-level chapters.
        /// </summary>
        public ReqChapterCollection ChildChapters =>
            IsNullOrEmpty(this) ? new ReqChapterCollection() : Manager.GetChildChapters(this);

        /// <summary>
        /// Another name for ChildChapters; it runs the same query and returns only the top-level
        /// chapters.
        /// </summary>
        public ReqChapterCollection Chapters => ChildChapters;

        public override string TableName => "ReqDocuments";

        public override string ShortTableName => "RD";

        public override string UserReadableObjectType => Resources.ReqDocument_UserReadableObjectType;

        public override IOrderPositionExtended ParentOrderPositionItem => Folder;

        public override IOrderPositionExtended[] ChildOrderPositionItems => ChildChapters.ToArray();

        /// <summary>
        /// Used for a document whose FolderID is 0, whose siblings are the root folders and root
        /// documents.
        /// </summary>
        protected override IOrderPositionExtended[] RootOrderPositionItems =>
            Items(Manager.GetRootFolders().ToArray(), Manager.GetRootDocuments().ToArray());

        public override int ParentHierarchyItemID => FolderID;

        protected override void SetParent(IHierarchy parent)
        {
            // Any parent that is not a ReqFolder, null included, moves the document to the root.
            Folder = parent as ReqFolder;
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            // A null folder reads as 0, which places the document at the root.
            FolderID = DBHelper.ReadField(row["ReqFolderID"], 0);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["ReqFolderID"] = WriteID(FolderID);
        }

        public override void Delete()
        {
            if (IsNullOrEmpty(this))
            {
                return;
            }

            foreach (var chapter in ChildChapters)
            {
                chapter.Delete();
            }

            base.Delete();
        }
    }
}
