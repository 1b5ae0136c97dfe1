/*
 * Creates, loads and imports the attachments of one project. Every attachment it creates is bound
 * to this manager. ImportFile stores the row first and then copies the file to the path that the
 * row's ID and owner give.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Attachments
{
    using System.IO;
    using Ralvenor.VoyagerLibrary.Data.Caching;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class AttachmentManager : DBObjectsManagerBase
    {
        public AttachmentManager(Project project)
            : base(project)
        {
        }

        public Attachment CreateNewAttachment()
        {
            // The new attachment is bound to this manager but is not stored yet.
            return new Attachment { OwningManager = this };
        }

        public Attachment GetAttachmentByID(int id)
        {
            return GetByID<Attachment>(id);
        }

        public AttachmentCollection GetAttachments(DBObjectBase owner)
        {
            var querier = Project.DataQuerier;
            // Ordered by readable name and then by ID, so attachments with equal names keep a
            // stable order.
            return new AttachmentCollection(LoadArrayFromTable<Attachment>(querier.ExecuteTable(
                "SELECT * FROM [Attachments] WHERE [ObjectType]=@ObjectType AND [ObjectID]=@ObjectID ORDER BY [UserReadableName], [ID]",
                querier.CreateParameterCollection(
                    querier.CreateParameter("@ObjectType", owner.TableName),
                    querier.CreateParameter("@ObjectID", owner.ID)),
                new DataCacheInformation("Attachments"))));
        }

        /// <summary>
        /// Attaches the file to the owner: copied into the project's attachments folder, or, when
        /// linked dynamically, referred to where it is.
        /// </summary>
        public Attachment ImportFile(FileInfo file, bool linkDynamically, IAttachmentAware owner)
        {
            // The cast throws for an owner that is not a DBObjectBase.
            var dbOwner = (DBObjectBase)owner;
            var attachment = CreateNewAttachment();
            attachment.ObjectType = dbOwner.TableName;
            attachment.ObjectID = dbOwner.ID;
            attachment.FileName = file.Name;
            attachment.UserReadableName = file.Name;
            attachment.IsDynamicallyLinked = linkDynamically;
            // A copied file keeps no link path.
            attachment.LinkedFilePath = linkDynamically ? file.FullName : null;
            // Store runs first, so the attachment has the ID its file path is built from.
            attachment.Store();
            if (!linkDynamically)
            {
                StoreFile(attachment, file.FullName);
            }

            return attachment;
        }

        internal static void StoreFile(Attachment attachment, string sourceFilePath)
        {
            var destination = attachment.FilePath;
            // Creates the object's folder on first use. File.Copy then overwrites any file already
            // at that path.
            Directory.CreateDirectory(Path.GetDirectoryName(destination.FullName));
            File.Copy(sourceFilePath, destination.FullName, true);
        }
    }
}
