namespace SybeNix.Runtime.Code.LdapServices
{
    /// <summary>
    /// The kind of directory server, which gives the defaults of its object classes and
    /// attributes.
    /// </summary>
    public enum DirectoryType
    {
        Custom,
        ActiveDirectory,
        OpenLdap
    }
}
