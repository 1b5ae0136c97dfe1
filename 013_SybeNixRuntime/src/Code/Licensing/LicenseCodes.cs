namespace SybeNix.Runtime.Code.Licensing
{
    /// <summary>
    /// What a licence unlocks: the licensed product, and leaving out the reminder on exit.
    /// </summary>
    public enum LicenseCodes
    {
        SybeNix,
        FreewareExitForm
    }
}
