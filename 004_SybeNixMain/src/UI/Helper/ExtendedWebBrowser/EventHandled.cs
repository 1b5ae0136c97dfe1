namespace SybeNix.Main.UI.Helper.ExtendedWebBrowser
{
    /// <summary>
    /// Determines the way how a web browser event notification can be continued.
    /// </summary>
    public enum EventHandled
    {
        /// <summary>
        /// Continue routing and look for the default handler (often some message boxes are displayed).
        /// Every custom event handler will be called. Use this to give every event handler the 
        /// chance to handle the current event.
        /// </summary>
        Default,

        /// <summary>
        /// Stop routing to other event handlers, the event was handled.
        /// </summary>
        StopRouting,

        /// <summary>
        /// Stop routing to other event handlers, but let the default event handler take
        /// over for a specific event. Display a message box or whatever.
        /// </summary>
        ContinueRouting,
    }
}
