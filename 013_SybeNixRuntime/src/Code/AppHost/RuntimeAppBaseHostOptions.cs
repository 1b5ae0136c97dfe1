namespace SybeNix.Runtime.Code.AppHost
{
    public class RuntimeAppBaseHostOptions : HostOptions
    {
        public RuntimeAppBaseHostOptions(RuntimeAppBaseHost host)
            : base(host)
        {
        }
    }
}
