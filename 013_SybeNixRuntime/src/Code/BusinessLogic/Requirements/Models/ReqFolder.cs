/*
 * A row of ReqFolders with a ParentFolderID, where 0 means a root folder. Its children for
 * ordering are its sub-folders and its documents, both resolved through Manager on every read. A
 * root folder's siblings are the root folders and root documents. Delete works depth-first, with
 * the folder's own row going last.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.Models
{
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
    using SybeNix.Runtime.Code.BusinessLogic.OrderPositions;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// A folder of the requirements tree: child folders first, then its documents. Root folders
    /// have no parent.
    /// </summary>
    public class ReqFolder : ReqObjectBase
    {
        public int ParentFolderID { get; set; }

        public ReqFolder ParentFolder
        {
            // An ID of 0 or less returns null without a lookup.
            get { return ParentFolderID > 0 ? Manager.GetReqFolderByID(ParentFolderID) : null; }
            set { ParentFolderID = value?.ID ?? 0; }
        }

        /// <summary>
        /// An empty folder gets empty child lists without a query.
        /// </summary>
        public ReqFolderCollection ChildFolders =>
            IsNullOrEmpty(this) ? new ReqFolderCollection() : Manager.GetChildFolders(this);

        public ReqDocumentCollection ChildDocuments =>
            IsNullOrEmpty(this) ? new ReqDocumentCollection() : Manager.GetDocumentsByFolder(this);

        public override string TableName => "ReqFolders";

        public override string ShortTableName => "RF";

        public override string UserReadableObjectType => Resources.ReqFolder_UserReadableObjectType;

        public override IOrderPositionExtended ParentOrderPositionItem => ParentFolder;

        /// <summary>
        /// Sub-folders and documents are both order-position children of the folder.
        /// </summary>
        public override IOrderPositionExtended[] ChildOrderPositionItems => Items(ChildFolders.ToArray(), ChildDocuments.ToArray());

        protected override IOrderPositionExtended[] RootOrderPositionItems =>
            Items(Manager.GetRootFolders().ToArray(), Manager.GetRootDocuments().ToArray());

        public override int ParentHierarchyItemID => ParentFolderID;

        protected override void SetParent(IHierarchy parent)
        {
            // Any parent that is not a ReqFolder, null included, makes this a root folder.
            ParentFolder = parent as ReqFolder;
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            // A null parent reads as 0, which makes the folder a root folder.
            ParentFolderID = DBHelper.ReadField(row["ParentReqFolderID"], 0);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["ParentReqFolderID"] = WriteID(ParentFolderID);
        }

        /// <summary>
        /// Deletes the folder with everything below it.
        /// </summary>
        public override void Delete()
        {
            if (IsNullOrEmpty(this))
            {
                return;
            }

            // Sub-folders are deleted first, each clearing its own sub-tree. Documents follow,
            // taking their chapters with them, and only then the folder row.
            foreach (var child in ChildFolders)
            {
                child.Delete();
            }

            foreach (var document in ChildDocuments)
            {
                document.Delete();
            }

            base.Delete();
        }
    }
}
