using System;
using System.IO;

namespace SybeNix.Main.UI.Print
{
    /// <summary>
    /// Delegate for print generation.
    /// </summary>
    public delegate FileInfo HtmlFileGenerator ();
}
