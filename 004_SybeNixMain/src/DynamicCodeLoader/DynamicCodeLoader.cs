/*
 * A SOAP client with a single call. CheckDownloadModule sends a module name to the
 * DynamicCodeLoader service under the backend's default base URL. It returns the string the
 * service answers.
 */
using System.Web.Services;
using System.Web.Services.Protocols;
using SybeNix.BackendRuntime.Code;

namespace SybeNix.Main.DynamicCodeLoader
{
    /// <summary>
    /// The client of the maker's module service: CheckDownloadModule gives the address of a
    /// module's package.
    /// </summary>
    [WebServiceBinding(Name = "DynamicCodeLoaderSoap", Namespace = XmlNamespace)]
    public class DynamicCodeLoader : SoapHttpClientProtocol
    {
        private const string XmlNamespace = BackendHelper.WebServicesXmlNamespace;

        public DynamicCodeLoader()
        {
            Url = BackendHelper.DefaultBackendBaseUrl + "WebServices/DynamicCodeLoader.asmx";
        }

        [SoapDocumentMethod(XmlNamespace + "CheckDownloadModule", RequestNamespace = XmlNamespace, ResponseNamespace = XmlNamespace)]
        public string CheckDownloadModule(string moduleName)
        {
            // The first element of the response array is the returned string; any other type there
            // throws on the cast.
            return (string)Invoke(nameof(CheckDownloadModule), new object[] { moduleName })[0];
        }
    }
}
