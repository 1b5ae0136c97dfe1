/*
 * Supplies the process-wide objects used to reach the backend web services, and remembers proxy
 * credentials between runs. The single instance lazily builds each service client and caches it.
 * Every client is given a one-hour timeout and the current proxy, and three of them have their URL
 * rewritten first. WebProxy is rebuilt on every read from the system proxy plus the stored
 * credentials. SetProxySettings is the only way to change the proxy: it persists the new value and
 * drops every cached client, so the next read of a client property builds a new one with the new
 * proxy. ProxyProtect calls SetProxySettings after its proxy dialog and then retries the failed
 * call.
 */
using System;
using System.Net;

using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.Tools.Storage;

using SybeNix.Runtime.Code.Http;
using SybeNix.Runtime.Code.Helper;

using AbstractClasses = Ralvenor.VoyagerLibrary.Common;



namespace SybeNix.Main.WebAccess {

    /// <summary>
    /// All instances come through Current. The client caches are plain fields, so a client built
    /// before a proxy change stays in use only until SetProxySettings clears it.
    /// </summary>
    public sealed class WebServiceManager {



        /// <summary>
        /// Ein Delegate für einfache Methonden.
        /// Muss keine Argumente entgegennehmen und als
        /// Rückgabe wird void erwartet.
        /// </summary>
        public delegate void SimpleAction();


        /// <summary>
        /// Ein Delegate für einfache Methoden bei Fehlern.
        /// Im Gegensatz zum SimpleAction-Delegate wird hier
        /// immer eine Exception als Argument erwartet, die den
        /// Verlauf näher festlegt.
        /// </summary>
        public delegate void SimpleActionFailure(Exception x);


        /// <summary>
        /// Ein Delegate für einfache Methoden im Erfolgsfall.
        /// Im Gegensatz zum SimpleAction-Delegate wird hier
        /// nichts entgegengenommen, die Methode wird mit dem
        /// Erfolg versehen.
        /// </summary>
        public delegate void SimpleActionSuccess();



        /// <summary>
        /// Cached service clients. Null means "build on next access". The WebProxy setter resets
        /// all five to null.
        /// </summary>
        private SybeNix.Main.ZetaUploader.ZetaUploaderCommunication
            _zetaUploaderWS;
        private SybeNix.Main.ZetaUploaderPinger.Pinger _zetaUploaderPingWS;
        private SybeNix.Main.CheckUpdate.CheckUpdate _checkUpdateWS;
        private SybeNix.Main.DynamicCodeLoader.DynamicCodeLoader
            _dynamicCodeLoaderWS;
        private SybeNix.Main.MiscHelper.MiscHelper _miscHelperWS;

        /// <summary>
        /// Das grosse Singleton, dass auf jeden Fall gelockt wird
        /// bevor es verwendet wird.
        /// </summary>
        private static readonly Lazy<WebServiceManager> CurrentInstance =
            new Lazy<WebServiceManager>(() => new WebServiceManager());

        public static readonly Uri ZulServiceUrl
            = new Uri(
                "https://files.example/WebServices/" +
                "WindowsClientCommunicationService.asmx");

        public const string ZulUserUniqueID
            = "YOUR_USER_UNIQUE_ID";

        public const string ZulPassword
            = "YOUR_PASSWORD";




        /// <summary>
        /// Privater Ctor für das Singleton.
        /// </summary>
        private WebServiceManager() {

        }

        /// <summary>
        /// Einfacher Getter für die Instanz der Klasse.
        /// </summary>
        public static WebServiceManager Current {
            get {
                // Lazy<T> built from a factory runs the private constructor once, even when
                // several threads ask at the same moment.
                return CurrentInstance.Value;
            }
        }

        /// <summary>
        /// Builds a new proxy object on each read rather than caching one. Callers that kept an
        /// older result do not see later changes.
        /// </summary>
        public IWebProxy WebProxy {
            get {
                IWebProxy proxy
                    = SybeNix.Runtime.Code.Http.WebProxyHelper
                        .SafeGetSystemWebProxy();
                // Reads the stored text back into a WebProxySerializator and keeps only its
                // NetworkCredential. If nothing is stored, the text is some other type, or the
                // proxy has no NetworkCredential, the chain yields null and the system proxy keeps
                // its own credentials.
                NetworkCredential credential
                    = (StringHelper.DeserializeFromString(
                        PersistanceHelper.RestoreValue("WebServiceProxy")
                            as string, true) as WebProxySerializator)
                        ?.WebProxy?.Credentials as NetworkCredential;
                if (credential != null) {
                    // Copies user name, password and domain into a new credential object, so the
                    // returned proxy does not share the deserialized instance.
                    NetworkCredential credential2
                        = new NetworkCredential(
                            credential.UserName, credential.Password,
                            credential.Domain);
                    proxy.Credentials = credential2;
                }

                return proxy;
            }
            // Private, so changes go through SetProxySettings, which also flushes storage. The
            // whole proxy is serialized here, but the getter reads back only its credentials.
            private set {
                PersistanceHelper.SaveValue(
                    "WebServiceProxy",
                    StringHelper.SerializeToString(
                        new WebProxySerializator(value)));

                // Webdienste müssen "neu" aufgebaut werden.
                _zetaUploaderWS = null;
                _zetaUploaderPingWS = null;
                _checkUpdateWS = null;
                _dynamicCodeLoaderWS = null;
                _miscHelperWS = null;
            }
        }

        public SybeNix.Main.ZetaUploader.ZetaUploaderCommunication
            ZetaUploaderWS {
            get {
                if (_zetaUploaderWS == null) {
                    _zetaUploaderWS
                        = new SybeNix.Main.ZetaUploader
                            .ZetaUploaderCommunication();
                    // The timeout is in milliseconds, so 3600000 ms is 60 minutes for a single
                    // call.
                    _zetaUploaderWS.Timeout = 3600000;

                    // When no proxy is available, the client keeps whatever proxy it was created
                    // with.
                    IWebProxy proxy = WebProxy;
                    if (proxy != null) {
                        _zetaUploaderWS.Proxy = proxy;
                    }

                    LogCentral.Current.Info(
                        $"Using WebService at URL "
                            + $"'{_zetaUploaderWS.Url}'.");
                }

                return _zetaUploaderWS;
            }
        }

        public SybeNix.Main.ZetaUploaderPinger.Pinger
            ZetaUploaderPingWS {
            get {
                if (_zetaUploaderPingWS == null) {
                    _zetaUploaderPingWS
                        = new SybeNix.Main.ZetaUploaderPinger
                            .Pinger();
                    _zetaUploaderPingWS.Timeout = 3600000;

                    IWebProxy proxy = WebProxy;
                    if (proxy != null) {
                        _zetaUploaderPingWS.Proxy = proxy;
                    }

                    LogCentral.Current.Info(
                        $"Using WebService at URL "
                            + $"'{_zetaUploaderPingWS.Url}'.");
                }

                return _zetaUploaderPingWS;
            }
        }

        public SybeNix.Main.CheckUpdate.CheckUpdate
            CheckUpdateWS {
            get {
                if (_checkUpdateWS == null) {
                    _checkUpdateWS
                        = new SybeNix.Main.CheckUpdate.CheckUpdate();
                    _checkUpdateWS.Timeout = 3600000;
                    // Only CheckUpdate, MiscHelper and DynamicCodeLoader pass their default URL
                    // through ReplaceDefaultBackendUrl. The uploader and pinger clients keep the
                    // URL they were created with.
                    _checkUpdateWS.Url = SybeNix.BackendRuntime
                        .Code.BackendHelper
                        .ReplaceDefaultBackendUrl(
                            _checkUpdateWS.Url);

                    IWebProxy proxy = WebProxy;
                    if (proxy != null) {
                        _checkUpdateWS.Proxy = proxy;
                    }

                    LogCentral.Current.Info(
                        $"Using WebService at URL "
                            + $"'{_checkUpdateWS.Url}'.");
                }

                return _checkUpdateWS;
            }
        }

        public SybeNix.Main.MiscHelper.MiscHelper
            MiscHelperWS {
            get {
                if (_miscHelperWS == null) {
                    _miscHelperWS
                        = new SybeNix.Main.MiscHelper.MiscHelper();
                    _miscHelperWS.Timeout = 3600000;
                    _miscHelperWS.Url = SybeNix.BackendRuntime
                        .Code.BackendHelper
                        .ReplaceDefaultBackendUrl(_miscHelperWS.Url);

                    IWebProxy proxy = WebProxy;
                    if (proxy != null) {
                        _miscHelperWS.Proxy = proxy;
                    }

                    LogCentral.Current.Info(
                        "Using WebService at URL '{0}'.",
                        _miscHelperWS.Url);
                }

                return _miscHelperWS;
            }
        }

        public SybeNix.Main.DynamicCodeLoader
            .DynamicCodeLoader DynamicCodeLoaderWS {
            get {
                if (_dynamicCodeLoaderWS == null) {
                    _dynamicCodeLoaderWS
                        = new SybeNix.Main.DynamicCodeLoader
                            .DynamicCodeLoader();
                    _dynamicCodeLoaderWS.Timeout = 3600000;
                    _dynamicCodeLoaderWS.Url = SybeNix.BackendRuntime.Code
                        .BackendHelper
                        .ReplaceDefaultBackendUrl(_dynamicCodeLoaderWS.Url);

                    IWebProxy proxy = WebProxy;
                    if (proxy != null) {
                        _dynamicCodeLoaderWS.Proxy = proxy;
                    }

                    LogCentral.Current.Info(
                        "Using WebService at URL '{0}'.",
                        _dynamicCodeLoaderWS.Url);
                }

                return _dynamicCodeLoaderWS;
            }
        }

        /// <summary>
        /// On success the caller owns the returned temporary file and must dispose it. The download
        /// goes through the current WebProxy, including the stored credentials.
        /// </summary>
        public SybeNix.Runtime.Code.Helper.ZetaTemporaryFileCreator
            DownloadTemporaryFile(
                    string url,
                    AbstractClasses.IO.Cancelable cancelable = null) {
            SybeNix.Runtime.Code.Helper.ZetaTemporaryFileCreator tempFile
                = new SybeNix.Runtime.Code.Helper.ZetaTemporaryFileCreator();
            // Any failure, including cancellation through the cancelable, disposes the
            // half-written temp file before rethrowing, so no file leaks to the caller.
            try {
                FromUrlDownloader.DownloadToFile(
                        url,
                        tempFile.FilePath,
                        cancelable,
                        WebProxy);
            } catch (Exception) {
                tempFile.Dispose();
                throw;
            }

            return tempFile;
        }

        /// <summary>
        /// Assigning WebProxy first saves the value and clears the cached clients. Flush then
        /// writes the storage out, so the setting survives a restart.
        /// </summary>
        public void SetProxySettings(IWebProxy webProxy) {
            WebProxy = webProxy;
            PersistanceHelper.Storage.Flush();
        }




        /// <summary>
        /// Runs action and reports the outcome to one callback only: onFailure for a WebException,
        /// or onSuccess if action returns normally. Other exception types pass straight through
        /// without either callback. A null action calls neither callback.
        /// </summary>
        public static void GuardWebServiceCall(
                SimpleAction action,
                SimpleActionFailure onFailure,
                SimpleActionSuccess onSuccess) {
            if (action != null) {
                try {
                    action();
                } catch (WebException x) {
                    LogCentral.Current.Error(
                        x,
                        "Silently caught WebException during "
                            + "guarded web service call.");
                    if (onFailure != null) {
                        onFailure(x);
                    }
                    // Returning here keeps onSuccess from running after a failure. The
                    // WebException is logged and handed to onFailure instead of being rethrown.
                    return;
                }

                if (onSuccess != null) {
                    onSuccess();
                }
            }
        }

        /// <summary>
        /// Each call returns a new WebClient carrying the proxy as it is right now, and the caller
        /// is responsible for disposing it.
        /// </summary>
        public System.Net.WebClient NewWebClient() {
            System.Net.WebClient webClient
                = new System.Net.WebClient();
            System.Net.IWebProxy webProxy
                = WebProxy;
            if (webProxy != null) {
                webClient.Proxy = webProxy;
            }

            return webClient;
        }

    }
}
