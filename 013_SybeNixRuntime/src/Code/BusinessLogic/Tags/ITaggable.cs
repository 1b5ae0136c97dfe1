namespace SybeNix.Runtime.Code.BusinessLogic.Tags
{
    /// <summary>
    /// An object that the user can give free-text tags.
    /// </summary>
    public interface ITaggable
    {
        TagCollection Tags { get; }
    }
}
