/*
 * Keeps a proxy's address and network credentials as plain strings so they can be serialized, and
 * builds a new WebProxy from them on demand.
 */
namespace SybeNix.Runtime.Code.Http
{
    using System;
    using System.Net;

    /// <summary>
    /// A proxy's address and credentials in a form that can be stored with the user's settings.
    /// </summary>
    [Serializable]
    public class WebProxySerializator
    {
        public WebProxySerializator(IWebProxy proxy)
        {
            // Only a WebProxy gives an address. Other IWebProxy types, a null proxy, and
            // credentials that are not a NetworkCredential all leave the matching values null.
            Address = (proxy as WebProxy)?.Address?.AbsoluteUri;
            var credential = proxy?.Credentials as NetworkCredential;
            UserName = credential?.UserName;
            Password = credential?.Password;
            Domain = credential?.Domain;
        }

        public string Address { get; }

        public string UserName { get; }

        public string Password { get; }

        public string Domain { get; }

        public IWebProxy WebProxy
        {
            get
            {
                // Each get builds a new proxy. With an address, the true argument makes local
                // addresses bypass it; without an address, the proxy has no address at all.
                var proxy = string.IsNullOrEmpty(Address) ? new WebProxy() : new WebProxy(Address, true);
                if (!string.IsNullOrEmpty(UserName))
                {
                    proxy.Credentials = new NetworkCredential(UserName, Password, Domain);
                }
                return proxy;
            }
        }
    }
}
