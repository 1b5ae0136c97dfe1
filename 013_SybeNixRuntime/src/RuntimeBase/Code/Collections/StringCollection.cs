namespace SybeNix.RuntimeBase.Code.Collections
{
    using System.Collections.Generic;

    /// <summary>
    /// A list of strings, e.g. file paths gathered one by one or a range at a time.
    /// </summary>
    public class StringCollection : List<string>
    {
    }
}
