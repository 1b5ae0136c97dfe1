/*
 * Makes sure the vendor web service has been reached once in this process. It checks the general
 * connection, then the layered vendor-service check, then pings the service through ProxyProtect.
 * Only a successful ping sets _ensured, after which every later call returns immediately.
 */
using System;
using Ralvenor.VoyagerLibrary.Logging;
using SybeNix.Main.AppHost;
using SybeNix.Main.MiscHelper;

namespace SybeNix.Main.WebAccess
{
    internal static class ProxyEnsurer
    {
        /// <summary>
        /// Static and never reset, so one success covers all later calls in the process. Failures
        /// leave it false, so the next call tries again.
        /// </summary>
        private static bool _ensured;

        public static void EnsureProxyConnected(string reason, bool throwIfNoInternetConnection = true)
        {
            if (!_ensured)
            {
                // When throwing is off, a failed check returns silently with _ensured still false.
                if (!InternetConnectionCheckerHelper.CheckOrThrowIfNotConnected(
                    reason, throwIfNoInternetConnection))
                {
                    return;
                }
                // Both checks use cached results, so the ping below can run even when the layered
                // check's own ping happened earlier.
                if (!InternetConnectionCheckerHelper.CheckOrThrowZetaWebServerNotAvailable(
                    reason, throwIfNoInternetConnection))
                {
                    return;
                }

                try
                {

                    // Connecten.
                    var miscHelperWS = WebServiceManager.Current.MiscHelperWS;

                    ProxyProtect.DoProxyProtect(
                        miscHelperWS,
                        MainHost.GetIntelligentActiveForm(),
                        () =>
                        {
                            miscHelperWS.Ping(new MiscHelper.MiscPingInformation());
                        });

                    _ensured = true;
                }
                catch (Exception ex)
                {
                    // The ping failure is always logged. It is rethrown only when the caller asked
                    // for exceptions; otherwise the method returns quietly.
                    LogCentral.Current.Info(ex, "Fehler beim PING auf Vendor-Webserver.");
                    if (throwIfNoInternetConnection)
                    {
                        throw;
                    }
                }
            }
        }
    }
}
