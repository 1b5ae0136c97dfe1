namespace SybeNix.Runtime.Code.Http
{
    using System.Net;
    using System.Security;

    public static class WebProxyHelper
    {
        /// <summary>
        /// The proxy the system is set to use; the default proxy where the system's can't be read.
        /// </summary>
        public static IWebProxy SafeGetSystemWebProxy()
        {
            try
            {
                return WebRequest.GetSystemWebProxy();
            }
            catch (SecurityException)
            {
                return WebRequest.DefaultWebProxy;
            }
        }
    }
}
