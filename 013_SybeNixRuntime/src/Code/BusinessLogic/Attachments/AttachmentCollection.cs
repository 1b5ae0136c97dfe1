namespace SybeNix.Runtime.Code.BusinessLogic.Attachments
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class AttachmentCollection : DBObjectCollectionBase<Attachment>
    {
        public AttachmentCollection()
        {
        }

        public AttachmentCollection(IEnumerable<Attachment> attachments)
            : base(attachments)
        {
        }
    }
}
