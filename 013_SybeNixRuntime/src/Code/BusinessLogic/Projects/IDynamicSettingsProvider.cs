namespace SybeNix.Runtime.Code.BusinessLogic.Projects
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;

    /// <summary>
    /// An object that keeps settings of its own (the bug tracker's, for one); a value not set on it
    /// is looked up on its parent, up to the project at the root.
    /// </summary>
    public interface IDynamicSettingsProvider
    {
        PersistentDynamicSettings DynamicSettings { get; }

        IDynamicSettingsProvider ParentDynamicSettingsProvider { get; }

        IDynamicSettingsProvider RootSettingsProvider { get; }
    }
}
