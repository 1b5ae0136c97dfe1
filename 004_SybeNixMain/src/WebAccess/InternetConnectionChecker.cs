/*
 * Answers whether the machine, a public web server and the vendor web service can be reached. Each
 * answer is cached for CheckEverySeconds behind one shared lock. The checks are layered:
 * IsZetaWebServerAvailable calls IsAnyPublicHttpZetaAvailable, which calls
 * IsAnyPublicHttpAvailable, which calls IsConnectedToInternet. A higher check only probes when the
 * one below it succeeds. Each check records its timestamp before probing, so a failed or slow
 * probe still counts as a check. Any exception from a probe is logged and becomes a cached false
 * instead of reaching the caller.
 */
using System;
using System.Configuration;
using System.Runtime.InteropServices;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Logging;
using SybeNix.Main.AppHost;

namespace SybeNix.Main.WebAccess
{
    public static class InternetConnectionChecker
    {
        /// <summary>
        /// WinINet query that returns true when Windows reports a connection. The out flags are
        /// ignored here, and the second argument is passed as 0.
        /// </summary>
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(out int description, int reservedValue);

        /// <summary>
        /// Guards all eight cached fields. C# lock is re-entrant on the same thread, so the nested
        /// calls between the checks cannot deadlock on it.
        /// </summary>
        private static readonly object TypeLock = new object();

        /// <summary>
        /// MinValue plus 120 seconds is always in the past, so the first call after startup always
        /// probes.
        /// </summary>
        private static DateTime _lastInternetConnectionCheck = DateTime.MinValue;
        /// <summary>
        /// Cache lifetime shared by all four checks. For example, after a probe at 10:00:00, calls
        /// until just before 10:02:00 return the cached result, and a call at 10:02:00 probes
        /// again.
        /// </summary>
        private const int CheckEverySeconds = 120;

        /// <summary>
        /// Result of the general connection test. Successful reads of GoogleUrl and ZetaUrl in the
        /// methods below also set this field to true.
        /// </summary>
        private static bool _lastInternetConnectionCheckResult = false;

        private static DateTime _lastZetaServerConnectionCheck = DateTime.MinValue;

        private static bool _lastZetaServerConnectionCheckResult = false;

        private static DateTime _lastWwwGoogleDeServerConnectionCheck = DateTime.MinValue;

        private static bool _lastWwwGoogleDeServerConnectionCheckResult = false;

        private static DateTime _lastWwwZetaProducerComServerConnectionCheck = DateTime.MinValue;

        private static bool _lastWwwZetaProducerComServerConnectionCheckResult = false;

        private const string GoogleUrl = "http://www.google.de";
        private const string ZetaUrl = "http://www.vendor-product.example";

        /// <summary>
        /// Only the general connection cache is reset. The timestamps of the other three checks
        /// keep their values.
        /// </summary>
        public static void EnsureNextCheckForced()
        {
            _lastInternetConnectionCheck = DateTime.MinValue;
        }

        /// <summary>
        /// When the appSettings key converts to true, IsConnectedToInternet returns false without
        /// probing. Through the call chain, the three higher checks then also report false when
        /// they probe.
        /// </summary>
        private static bool simulateOffline => ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["simulateOffline"]);

        public static bool IsConnectedToInternet(bool forceCheck = false)
        {
            lock (TypeLock)
            {
                // This path neither reads nor updates the cache fields, so turning the setting off
                // again takes effect at once.
                if (simulateOffline)
                {
                    LogCentral.Current.Info($"IsConnectedToInternet: {false}.");
                    return false;
                }

                if (forceCheck || _lastInternetConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now)
                {
                    // Stamping before the probe means a failed probe is not repeated for 120
                    // seconds unless forceCheck is passed.
                    _lastInternetConnectionCheck = DateTime.Now;
                    int description;
                    // If WinINet reports a connection, no HTTP request is made at all.
                    if (InternetGetConnectedState(out description, 0))
                    {
                        _lastInternetConnectionCheckResult = true;
                    }
                    else
                    {
                        try
                        {
                            // Fallback when WinINet reports no connection. Opening the response
                            // stream without throwing is enough to count as online; the body is
                            // never read.
                            using (var wc = WebServiceManager.Current.NewWebClient())
                            {
                                using (var stream = wc.OpenRead(@"http://www.vendor-home.example"))
                                {
                                    _lastInternetConnectionCheckResult = true;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any failure of the fallback request, such as DNS, timeout or HTTP
                            // error, is treated as offline.
                            LogCentral.Current.Info(
                                ex,
                                "Ignoriere Exception beim Prüfen auf Internet-Verbindung.");
                            _lastInternetConnectionCheckResult = false;
                        }
                    }
                }
                LogCentral.Current.Info($"IsConnectedToInternet: {_lastInternetConnectionCheckResult}.");
                return _lastInternetConnectionCheckResult;
            }
        }

        /// <summary>
        /// Tests plain HTTP reachability by opening GoogleUrl, with a 120-second cache kept
        /// independently of the general connection test. When that test fails, the result is false
        /// without any request being made.
        /// </summary>
        public static bool IsAnyPublicHttpAvailable(bool forceCheck = false, bool allowProxyProtect = true)
        {
            lock (TypeLock)
            {
                LogCentral.Current.Info("[IsAnyPublicHttpAvailable] Enter.");

                if (forceCheck || _lastWwwGoogleDeServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now)
                {
                    LogCentral.Current.Info("[IsAnyPublicHttpAvailable] About to check.");

                    _lastWwwGoogleDeServerConnectionCheck = DateTime.Now;

                    // Called without forceCheck, so even a forced call here can reuse the cached
                    // general connection result.
                    if (IsConnectedToInternet())
                    {
                        try
                        {
                            // With allowProxyProtect, the read runs inside
                            // ProxyProtect.DoProxyProtect, which receives the web client and the
                            // active main form.
                            if (allowProxyProtect)
                            {
                                LogCentral.Current.Info("[IsAnyPublicHttpAvailable] Proxy protect.");

                                using (var wc = WebServiceManager.Current.NewWebClient())
                                {
                                    var wc2 = wc;
                                    ProxyProtect.DoProxyProtect(
                                        wc2,
                                        MainHost.GetIntelligentActiveForm(),
                                        () =>
                                        {
                                            LogCentral.Current.Info("[IsAnyPublicHttpAvailable] Protected call.");

                                            using (var stream = wc2.OpenRead(GoogleUrl))
                                            {
                                                _lastInternetConnectionCheckResult = true;
                                            }
                                        });
                                }
                                // Reached only when DoProxyProtect returns without throwing; an
                                // exception from the protected read goes to the catch below.
                                _lastWwwGoogleDeServerConnectionCheckResult = true;
                            }
                            else
                            {
                                LogCentral.Current.Info("[IsAnyPublicHttpAvailable] Direct call.");

                                using (var wc = WebServiceManager.Current.NewWebClient())
                                {
                                    using (var stream = wc.OpenRead(GoogleUrl))
                                    {
                                        _lastInternetConnectionCheckResult = true;
                                    }
                                }
                                _lastWwwGoogleDeServerConnectionCheckResult = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            LogCentral.Current.Info(
                                ex,
                                "[IsAnyPublicHttpAvailable] Ignoriere Exception beim Prüfen auf http://www.google.de-Webserver-Verbindung.");
                            _lastWwwGoogleDeServerConnectionCheckResult = false;
                        }
                    }
                    else
                    {
                        LogCentral.Current.Info("[IsAnyPublicHttpAvailable] Nicht online verbunden.");
                        _lastWwwGoogleDeServerConnectionCheckResult = false;
                    }
                }
                else
                {
                    // Cache still valid, so the stored result is returned unchanged and only the
                    // reason is logged.
                    LogCentral.Current.Info(
                        $"[IsAnyPublicHttpAvailable] Not checking force check: '{forceCheck}', "
                        + $"_lastWwwGoogleDeServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now = '{_lastWwwGoogleDeServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now}'.");
                }
                LogCentral.Current.Info($"IsAnyPublicHttpAvailable: {_lastWwwGoogleDeServerConnectionCheckResult}.");
                return _lastWwwGoogleDeServerConnectionCheckResult;
            }
        }

        /// <summary>
        /// Same pattern as IsAnyPublicHttpAvailable, but reads ZetaUrl. It requires the GoogleUrl
        /// check to succeed first.
        /// </summary>
        public static bool IsAnyPublicHttpZetaAvailable(bool forceCheck = false, bool allowProxyProtect = true)
        {
            lock (TypeLock)
            {
                LogCentral.Current.Info("[IsAnyPublicHttpZetaAvailable] Enter.");

                if (forceCheck || _lastWwwZetaProducerComServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now)
                {
                    LogCentral.Current.Info("[IsAnyPublicHttpZetaAvailable] About to check.");

                    _lastWwwZetaProducerComServerConnectionCheck = DateTime.Now;

                    // forceCheck and allowProxyProtect are passed down, so a forced call here also
                    // forces a fresh GoogleUrl probe.
                    if (IsAnyPublicHttpAvailable(forceCheck, allowProxyProtect))
                    {
                        try
                        {
                            if (allowProxyProtect)
                            {
                                LogCentral.Current.Info("[IsAnyPublicHttpZetaAvailable] Proxy protect.");

                                using (var wc = WebServiceManager.Current.NewWebClient())
                                {
                                    var wc2 = wc;
                                    ProxyProtect.DoProxyProtect(
                                        wc2,
                                        MainHost.GetIntelligentActiveForm(),
                                        () =>
                                        {
                                            LogCentral.Current.Info("[IsAnyPublicHttpZetaAvailable] Protected call.");

                                            using (var stream = wc2.OpenRead(ZetaUrl))
                                            {
                                                _lastInternetConnectionCheckResult = true;
                                            }
                                        });
                                }
                                _lastWwwZetaProducerComServerConnectionCheckResult = true;
                            }
                            else
                            {
                                LogCentral.Current.Info("[IsAnyPublicHttpZetaAvailable] Direct call.");

                                using (var wc = WebServiceManager.Current.NewWebClient())
                                {
                                    using (var stream = wc.OpenRead(ZetaUrl))
                                    {
                                        _lastInternetConnectionCheckResult = true;
                                    }
                                }
                                _lastWwwZetaProducerComServerConnectionCheckResult = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            LogCentral.Current.Info(
                                ex,
                                "[IsAnyPublicHttpZetaAvailable] Ignoriere Exception beim Prüfen auf http://www.vendor-product.example-Webserver-Verbindung.");
                            _lastWwwZetaProducerComServerConnectionCheckResult = false;
                        }
                    }
                    else
                    {
                        LogCentral.Current.Info("[IsAnyPublicHttpZetaAvailable] Nicht online verbunden.");
                        _lastWwwZetaProducerComServerConnectionCheckResult = false;
                    }
                }
                else
                {
                    LogCentral.Current.Info(
                        $"[IsAnyPublicHttpZetaAvailable] Not checking force check: '{forceCheck}', "
                        + $"_lastWwwZetaProducerComServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now = '{_lastWwwZetaProducerComServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now}'.");
                }
                LogCentral.Current.Info($"IsAnyPublicHttpZetaAvailable: {_lastWwwZetaProducerComServerConnectionCheckResult}.");
                return _lastWwwZetaProducerComServerConnectionCheckResult;
            }
        }

        /// <summary>
        /// Top of the chain: pings the MiscHelperWS web service, but only if the ZetaUrl check
        /// succeeds. Its result is cached in its own pair of fields.
        /// </summary>
        public static bool IsZetaWebServerAvailable(bool forceCheck = false, bool allowProxyProtect = true)
        {
            lock (TypeLock)
            {
                LogCentral.Current.Info("[IsZetaWebServerAvailable] Enter.");

                if (forceCheck || _lastZetaServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now)
                {
                    LogCentral.Current.Info("[IsZetaWebServerAvailable] About to check.");

                    _lastZetaServerConnectionCheck = DateTime.Now;

                    if (IsAnyPublicHttpZetaAvailable(forceCheck, allowProxyProtect))
                    {
                        // Fetched before the try, so only the ping itself is covered by the catch
                        // below.
                        var miscHelperWS = WebServiceManager.Current.MiscHelperWS;
                        try
                        {
                            if (allowProxyProtect)
                            {
                                LogCentral.Current.Info("[IsZetaWebServerAvailable] Proxy protect.");

                                ProxyProtect.DoProxyProtect(
                                    miscHelperWS,
                                    MainHost.GetIntelligentActiveForm(),
                                    () =>
                                    {
                                        LogCentral.Current.Info("[IsZetaWebServerAvailable] Protected call.");

                                        // The ping is sent with a new, empty MiscPingInformation.
                                        // Its return value is ignored; only the absence of an
                                        // exception marks the service as available.
                                        miscHelperWS.Ping(new MiscHelper.MiscPingInformation());
                                    });
                                _lastZetaServerConnectionCheckResult = true;
                            }
                            else
                            {
                                LogCentral.Current.Info("[IsZetaWebServerAvailable] Direct call.");

                                miscHelperWS.Ping(new MiscHelper.MiscPingInformation());
                                _lastZetaServerConnectionCheckResult = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            LogCentral.Current.Info(
                                ex,
                                "[IsZetaWebServerAvailable] Ignoriere Exception beim Prüfen auf Vendor-Webserver-Verbindung.");
                            _lastZetaServerConnectionCheckResult = false;
                        }
                    }
                    else
                    {
                        LogCentral.Current.Info("[IsZetaWebServerAvailable] Nicht online verbunden.");
                        _lastZetaServerConnectionCheckResult = false;
                    }
                }
                else
                {
                    LogCentral.Current.Info(
                        $"[IsZetaWebServerAvailable] Not checking force check: '{forceCheck}', _lastZetaServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now = '{_lastZetaServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now}'.");
                }
                LogCentral.Current.Info($"IsZetaWebServerAvailable: {_lastZetaServerConnectionCheckResult}.");
                return _lastZetaServerConnectionCheckResult;
            }
        }
    }
}
