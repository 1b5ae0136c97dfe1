namespace SybeNix.Runtime.Code.BusinessLogic
{
    /// <summary>
    /// An object that shows a title, with a fallback where it has none.
    /// </summary>
    public interface ITitle
    {
        string Title { get; }

        string TitleIntelligent { get; }
    }
}
