using System.Web.Services;
using System.Web.Services.Protocols;
using SybeNix.BackendRuntime.Code;

namespace SybeNix.Main.ZetaUploaderPinger
{
    /// <summary>
    /// The client of the upload server's ping service, asked before a project is uploaded.
    /// </summary>
    [WebServiceBinding(Name = "PingerSoap", Namespace = XmlNamespace)]
    public class Pinger : SoapHttpClientProtocol
    {
        private const string XmlNamespace = BackendHelper.WebServicesXmlNamespace;

        public Pinger()
        {
            Url = BackendHelper.DefaultBackendBaseUrl + "WebServices/Pinger.asmx";
        }

        [SoapDocumentMethod(XmlNamespace + "Ping", RequestNamespace = XmlNamespace, ResponseNamespace = XmlNamespace)]
        public void Ping(PingInformation information)
        {
            Invoke(nameof(Ping), new object[] { information });
        }
    }
}
