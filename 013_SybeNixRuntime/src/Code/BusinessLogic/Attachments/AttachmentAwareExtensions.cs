namespace SybeNix.Runtime.Code.BusinessLogic.Attachments
{
    public static class AttachmentAwareExtensions
    {
        /// <summary>
        /// Deletes every attachment of the element, each with its file.
        /// </summary>
        public static void DeleteAllAttachments(this IAttachmentAware element)
        {
            foreach (var attachment in element.Attachments)
            {
                attachment.Delete();
            }
        }
    }
}
