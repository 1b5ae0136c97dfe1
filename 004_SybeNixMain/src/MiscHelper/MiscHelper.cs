using System.Web.Services;
using System.Web.Services.Protocols;
using SybeNix.BackendRuntime.Code;

namespace SybeNix.Main.MiscHelper
{
    /// <summary>
    /// The client of the maker's helper web service; its Ping tells whether the server is reachable.
    /// </summary>
    [WebServiceBinding(Name = "MiscHelperSoap", Namespace = XmlNamespace)]
    public class MiscHelper : SoapHttpClientProtocol
    {
        private const string XmlNamespace = BackendHelper.WebServicesXmlNamespace;

        public MiscHelper()
        {
            Url = BackendHelper.DefaultBackendBaseUrl + "WebServices/MiscHelper.asmx";
        }

        [SoapDocumentMethod(XmlNamespace + "Ping", RequestNamespace = XmlNamespace, ResponseNamespace = XmlNamespace)]
        public void Ping(MiscPingInformation information)
        {
            Invoke(nameof(Ping), new object[] { information });
        }
    }
}
