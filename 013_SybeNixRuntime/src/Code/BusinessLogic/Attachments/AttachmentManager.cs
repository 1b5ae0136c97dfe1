namespace SybeNix.Runtime.Code.BusinessLogic.Attachments
{
    using Ralvenor.VoyagerLibrary.Data.Caching;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class AttachmentManager : DBObjectsManagerBase
    {
        public AttachmentManager(Project project)
            : base(project)
        {
        }

        public Attachment CreateNewAttachment(DBObjectBase owner)
        {
            return new Attachment { OwningManager = this, OwnerTableName = owner.TableName, OwnerID = owner.ID };
        }

        public Attachment GetAttachmentByID(int id) => GetByID<Attachment>(id);

        public AttachmentCollection GetAttachmentsOf(DBObjectBase owner)
        {
            var q = Project.DataQuerier;
            return new AttachmentCollection(LoadArrayFromTable<Attachment>(q.ExecuteTable(
                "SELECT * FROM [Attachments] WHERE [OwnerTableName]=@OwnerTableName AND [OwnerID]=@OwnerID ORDER BY [ID]",
                q.CreateParameterCollection(q.CreateParameter("@OwnerTableName", owner.TableName), q.CreateParameter("@OwnerID", owner.ID)),
                new DataCacheInformation("Attachments"))));
        }
    }
}
