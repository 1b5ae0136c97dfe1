namespace SybeNix.Runtime.Code.BusinessLogic.Attachments
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;

    /// <summary>
    /// An object that files can be attached to.
    /// </summary>
    public interface IAttachmentAware
    {
        Project Project { get; }

        AttachmentCollection Attachments { get; }
    }
}
