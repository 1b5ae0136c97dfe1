namespace SybeNix.Runtime.Code.AppHost
{
    /// <summary>
    /// A host with the runtime's own options.
    /// </summary>
    public abstract class RuntimeAppBaseHost : Host
    {
        public new abstract RuntimeAppBaseHostOptions Options { get; }
    }
}
