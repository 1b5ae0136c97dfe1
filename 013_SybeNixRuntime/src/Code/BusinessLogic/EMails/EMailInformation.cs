namespace SybeNix.Runtime.Code.BusinessLogic.EMails
{
    /// <summary>
    /// One mail as the user wrote it, sent to each receiver by EMailSendingController.
    /// </summary>
    public class EMailInformation
    {
        public string MessageSubject { get; set; }

        public string MessageBody { get; set; }

        public string[] ReceiverEMailAddresses { get; set; }

        public string[] AttachmentFilePaths { get; set; }

        public DefaultEMailPlaceholderReplacer EMailPlaceholderReplacer { get; set; }
    }
}
