namespace SybeNix.DynamicScripting.Code.TemplateScripting
{
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// What a screen hands to a template it renders: the kinds of objects selected in it and the
    /// objects themselves.
    /// </summary>
    public interface IRenderScopeContextProvider
    {
        object[] SelectedObjectTypes { get; }

        DBObjectBaseCollection SelectedObjects { get; }
    }
}
