/*
 * A SOAP client for the IsUpdatePresent call of the CheckUpdate web service under the backend's
 * default base URL. The synchronous method returns the result directly. The asynchronous one
 * raises IsUpdatePresentCompleted with the results, the error, the cancel flag and the user state.
 */
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using SybeNix.BackendRuntime.Code;

namespace SybeNix.Main.CheckUpdate
{
    /// <summary>
    /// The client of the maker's update web service.
    /// </summary>
    [WebServiceBinding(Name = "CheckUpdateSoap", Namespace = XmlNamespace)]
    public class CheckUpdate : SoapHttpClientProtocol
    {
        internal const string XmlNamespace = BackendHelper.WebServicesXmlNamespace;

        public CheckUpdate()
        {
            // The service path is appended directly, so DefaultBackendBaseUrl must end with a path
            // separator for the address to be valid.
            Url = BackendHelper.DefaultBackendBaseUrl + "WebServices/CheckUpdate.asmx";
        }

        public event IsUpdatePresentCompletedEventHandler IsUpdatePresentCompleted;

        [SoapDocumentMethod(XmlNamespace + "IsUpdatePresent", RequestNamespace = XmlNamespace, ResponseNamespace = XmlNamespace)]
        public UpdatePresentCheckResult IsUpdatePresent(UpdatePresentCheckInformation information)
        {
            // Invoke returns the response values as an array, and the first element is the
            // method's return value.
            return (UpdatePresentCheckResult)Invoke(nameof(IsUpdatePresent), new object[] { information })[0];
        }

        public void IsUpdatePresentAsync(UpdatePresentCheckInformation information, object userState)
        {
            InvokeAsync(nameof(IsUpdatePresent), new object[] { information }, arg =>
            {
                // The callback runs when the call ends; if no handler is attached, nothing is
                // raised and the result is dropped.
                var args = (InvokeCompletedEventArgs)arg;
                IsUpdatePresentCompleted?.Invoke(this, new IsUpdatePresentCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }, userState);
        }
    }
}
