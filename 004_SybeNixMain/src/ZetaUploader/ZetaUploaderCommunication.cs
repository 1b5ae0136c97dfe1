using System.Web.Services;
using System.Web.Services.Protocols;
using SybeNix.BackendRuntime.Code;
using SybeNix.Main.WebAccess;

namespace SybeNix.Main.ZetaUploader
{
    /// <summary>
    /// The client of the upload server that takes exported projects.
    /// </summary>
    [WebServiceBinding(Name = "WindowsClientCommunicationServiceSoap", Namespace = BackendHelper.WebServicesXmlNamespace)]
    public class ZetaUploaderCommunication : SoapHttpClientProtocol
    {
        public ZetaUploaderCommunication()
        {
            Url = WebServiceManager.ZulServiceUrl.AbsoluteUri;
        }
    }
}
