namespace SybeNix.Main.Helper.Base
{
    /// <summary>
    /// The features with a short introduction; each has its text under "Introduction" + its name
    /// in the resources.
    /// </summary>
    public enum KnownIntroductions
    {
        LinkedItems,
        RemoveLink
    }
}
