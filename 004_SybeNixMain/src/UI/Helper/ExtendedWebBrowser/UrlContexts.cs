using System;

namespace SybeNix.Main.UI.Helper.ExtendedWebBrowser
{
    /// <summary>
    /// Determines the context of an Url for the web browser.
    /// </summary>
    [Flags]
    public enum UrlContexts
    {
        /// <summary>
        /// Bit flags that may be combined, e.g. UserInitiated | UserFirstInitiated gives 6; test
        /// members with a bitwise AND.
        /// </summary>
        None = 0,
        Unloading = 1,
        UserInitiated = 2,
        UserFirstInitiated = 4,
        OverrideKey = 8,
        ShowHelp = 16,
        HtmlDialog = 32,
        FromProxy = 64,
    }
}
