namespace SybeNix.Runtime.Code.BusinessLogic.Attributes
{
    /// <summary>
    /// How the attribute values of an object are taken over when it is loaded, copied or cloned.
    /// </summary>
    public enum AttributeMaterialization
    {
        Reluctant,
        Eager,
        All,
        Copies,
        AfterLoad,
        RecalcNewValues,
        ExceptFromIdAndUniqueId,
        WithoutNotifying
    }
}
