/*
 * Copies the attachments of one object to another. Each attachment gets a new row that points at
 * the destination. Its file is copied into the destination's folder unless the attachment is
 * linked.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Attachments
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public static class AttachmentCloneController
    {
        /// <summary>
        /// Copies the source object's attachments, with their files, to the stored destination.
        /// </summary>
        public static void CopyAttachmentsFrom(DBObjectBase destination, Project project, DBObjectBase source)
        {
            foreach (var attachment in project.AttachmentManager.GetAttachments(source))
            {
                var copy = project.AttachmentManager.CreateNewAttachment();
                copy.CopyFrom(attachment);
                copy.ObjectType = destination.TableName;
                copy.ObjectID = destination.ID;
                // Store must run before StoreFile, because the copy's file path includes its new
                // ID.
                copy.Store();
                // A linked copy shares the source's path and needs no file copy. A copied
                // attachment whose source file is missing gets only the row.
                if (!copy.IsDynamicallyLinked && attachment.FileExists)
                {
                    AttachmentManager.StoreFile(copy, attachment.FilePath.FullName);
                }
            }
        }
    }
}
