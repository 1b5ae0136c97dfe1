/*
 * Builds new requirement items bound to this manager and reads existing ones from the ReqFolders,
 * ReqDocuments and ReqChapters tables. Folders nest through ParentReqFolderID and documents hang
 * off ReqFolderID. Chapters belong to a ReqDocumentID and nest through ParentReqChapterID, where
 * NULL marks the top level. All list queries go through load and all child counts through count,
 * which share one @ParentID parameter and a fixed WHERE text per caller; lists come back sorted by
 * OrderPosition and then ID.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Requirements
{
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data;
    using Ralvenor.VoyagerLibrary.Data.Caching;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// Creates and loads the requirement folders, documents and chapters of one project.
    /// </summary>
    public class RequirementsManager : DBObjectsManagerBase
    {
        public RequirementsManager(Project project)
            : base(project)
        {
        }

        /// <summary>
        /// The three factories only bind the new item to this manager; nothing is written until the
        /// caller stores it.
        /// </summary>
        public ReqFolder CreateNewReqFolder()
        {
            return new ReqFolder { OwningManager = this };
        }

        public ReqDocument CreateNewReqDocument()
        {
            return new ReqDocument { OwningManager = this };
        }

        public ReqChapter CreateNewReqChapter()
        {
            return new ReqChapter { OwningManager = this };
        }

        public ReqFolder GetReqFolderByID(int id)
        {
            return GetByID<ReqFolder>(id);
        }

        public ReqDocument GetReqDocumentByID(int id)
        {
            return GetByID<ReqDocument>(id);
        }

        public ReqChapter GetChapterByID(int id)
        {
            return GetByID<ReqChapter>(id);
        }

        public ReqFolderCollection GetReqFoldersByIDs(int[] ids)
        {
            // IDs that find no item are dropped; the rest keep the order of ids, duplicates
            // included.
            return new ReqFolderCollection(ids.Select(GetReqFolderByID).Where(item => item != null));
        }

        public ReqDocumentCollection GetReqDocumentsByIDs(int[] ids)
        {
            return new ReqDocumentCollection(ids.Select(GetReqDocumentByID).Where(item => item != null));
        }

        public ReqChapterCollection GetReqChaptersByIDs(int[] ids)
        {
            return new ReqChapterCollection(ids.Select(GetChapterByID).Where(item => item != null));
        }

        public ReqFolderCollection GetRootFolders()
        {
            // Root queries pass 0 for @ParentID, which their conditions never use.
            return new ReqFolderCollection(load<ReqFolder>("ReqFolders", "[ParentReqFolderID] IS NULL", 0));
        }

        public ReqDocumentCollection GetRootDocuments()
        {
            return new ReqDocumentCollection(load<ReqDocument>("ReqDocuments", "[ReqFolderID] IS NULL", 0));
        }

        public ReqDocumentCollection GetAllReqDocuments()
        {
            // The always-true condition lets load return every document of the project.
            return new ReqDocumentCollection(load<ReqDocument>("ReqDocuments", "1=1", 0));
        }

        public ReqFolderCollection GetChildFolders(ReqFolder parent)
        {
            return new ReqFolderCollection(load<ReqFolder>("ReqFolders", "[ParentReqFolderID]=@ParentID", parent.ID));
        }

        public ReqDocumentCollection GetDocumentsByFolder(ReqFolder folder)
        {
            return new ReqDocumentCollection(load<ReqDocument>("ReqDocuments", "[ReqFolderID]=@ParentID", folder.ID));
        }

        /// <summary>
        /// The top-level chapters of a document.
        /// </summary>
        public ReqChapterCollection GetChildChapters(ReqDocument document)
        {
            // Nested chapters also carry ReqDocumentID, so the ParentReqChapterID IS NULL test
            // keeps only the document's top level.
            return new ReqChapterCollection(load<ReqChapter>("ReqChapters",
                "[ReqDocumentID]=@ParentID AND [ParentReqChapterID] IS NULL", document.ID));
        }

        public ReqChapterCollection GetChildChapters(ReqChapter parent)
        {
            return new ReqChapterCollection(load<ReqChapter>("ReqChapters", "[ParentReqChapterID]=@ParentID", parent.ID));
        }

        /// <summary>
        /// The Count methods use the same conditions as the matching Get methods, so a tree can
        /// tell whether a node has children without loading them.
        /// </summary>
        public int CountChildFolders(ReqFolder parent)
        {
            return count("ReqFolders", "[ParentReqFolderID]=@ParentID", parent.ID);
        }

        public int CountDocumentsByFolder(ReqFolder folder)
        {
            return count("ReqDocuments", "[ReqFolderID]=@ParentID", folder.ID);
        }

        public int CountChildChapters(ReqDocument document)
        {
            return count("ReqChapters", "[ReqDocumentID]=@ParentID AND [ParentReqChapterID] IS NULL", document.ID);
        }

        public int CountChildChapters(ReqChapter parent)
        {
            return count("ReqChapters", "[ParentReqChapterID]=@ParentID", parent.ID);
        }

        /// <summary>
        /// Chapters of all documents whose title or description holds the text (all chapters
        /// for an empty text), at most the given count, in document and tree order.
        /// </summary>
        public ReqChapterCollection GetReqChaptersDeepFlatByFilter(string filterText, int maxResultCount)
        {
            // The count is formatted into TOP, while the text is bound twice. @Filter is empty for
            // a null or empty text, which makes the WHERE true for every chapter, and @Like wraps
            // the text as a contains pattern, e.g. "pass" becomes "%pass%". The LEFT JOIN only
            // supplies the document's sort keys, so chapters sort by their document's place in the
            // tree first and then by their own.
            var querier = Project.DataQuerier;
            return new ReqChapterCollection(LoadArrayFromTable<ReqChapter>(querier.ExecuteTable(
                string.Format("SELECT TOP {0} [ReqChapters].* FROM [ReqChapters] " +
                "LEFT JOIN [ReqDocuments] ON [ReqDocuments].[ID]=[ReqChapters].[ReqDocumentID] " +
                "WHERE @Filter='' OR [ReqChapters].[Title] LIKE @Like OR [ReqChapters].[Description] LIKE @Like " +
                "ORDER BY [ReqDocuments].[ParentHierarchyOrderPositions], [ReqDocuments].[OrderPosition], " +
                "[ReqChapters].[ParentHierarchyOrderPositions], [ReqChapters].[OrderPosition], [ReqChapters].[ID]", maxResultCount),
                querier.CreateParameterCollection(
                    querier.CreateParameter("@Filter", filterText ?? string.Empty),
                    querier.CreateParameter("@Like", "%" + filterText + "%")),
                new DataCacheInformation("ReqChapters"))));
        }

        private T[] load<T>(string tableName, string condition, int parentID)
            where T : DBObjectBase, new()
        {
            var querier = Project.DataQuerier;
            return LoadArrayFromTable<T>(querier.ExecuteTable(
                string.Format("SELECT * FROM [{0}] WHERE {1} ORDER BY [OrderPosition], [ID]", tableName, condition),
                querier.CreateParameterCollection(querier.CreateParameter("@ParentID", parentID)),
                new DataCacheInformation(tableName)));
        }

        /// <summary>
        /// The scalar is read through DBHelper.ReadField with 0 as its fallback value.
        /// </summary>
        private int count(string tableName, string condition, int parentID)
        {
            var querier = Project.DataQuerier;
            return DBHelper.ReadField(querier.ExecuteValue(
                string.Format("SELECT COUNT(*) FROM [{0}] WHERE {1}", tableName, condition),
                querier.CreateParameterCollection(querier.CreateParameter("@ParentID", parentID))), 0);
        }
    }
}
