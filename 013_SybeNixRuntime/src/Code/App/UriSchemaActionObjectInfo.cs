namespace SybeNix.Runtime.Code.App
{
    /// <summary>
    /// The object a program URL points to: its type (table) name and ID.
    /// </summary>
    public class UriSchemaActionObjectInfo
    {
        public string Url { get; set; }

        public string ObjectType { get; set; }

        public int ObjectID { get; set; }
    }
}
