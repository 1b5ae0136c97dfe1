using System;

namespace SybeNix.Main.Helper.ExtendedWebBrowser
{
    /// <summary>
    /// IWebBrowser::GetUrlSearchComponentsW() uses this.
    /// </summary>
    [Flags]
    public enum UrlContexts
    {
        None = 0,
        Unloading = 1, // The browser's View is being unloaded.
        UserInitiated = 2, // The URL navigation was user-initiated.
        UserFirstInitiated = 4, // The URL navigation was the first call of a user-initiated URL navigation.
        OverrideKey = 8, // URL navigation was performed with the override key.
        ShowHelp = 16, // The URL is to be displayed by help.
        HtmlDialog = 32, // The URL is an HTML Dialog.
        FromProxy = 64, // The URL is from a proxy.
    }
}
