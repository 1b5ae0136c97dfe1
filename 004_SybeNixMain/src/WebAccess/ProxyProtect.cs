using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Runtime.CompilerServices;
using System.Web.Services.Protocols;
using System.Windows.Forms;


namespace SybeNix.Main.WebAccess {
    #region Simple version without GuardWebServiceCall.


    /// <summary>
    /// Retry loop for a call that takes no client argument. After the proxy dialog is confirmed,
    /// only the saved settings change, so the call succeeds on retry only if d1 picks up the new
    /// proxy itself, for example through WebServiceManager's rebuilt clients.
    /// </summary>
    sealed class ProxyProtect2 {
        public delegate void ProxyMethodToProtectDelegate();


        public delegate bool ConfigureProxyDelegate();


        /// <summary>
        /// The dialog must be created on the UI thread. When the call runs on a worker thread, it
        /// is marshalled through Invoke, which blocks until the dialog closes so that the result is
        /// already set when it is read.
        /// </summary>
        private static void syncInvoke(
                ISynchronizeInvoke control, MethodInvoker del) {
            if (control != null && control.InvokeRequired) {
                control.Invoke(del, null);
            } else {
                del();
            }
        }

        public static void DoProxyProtect(
                Form currentForm, ProxyMethodToProtectDelegate d1) {
            // The configure callback returns true only when the user confirms with OK. A true
            // result triggers a retry and any other result ends in a rethrow.
            DoProxyProtect(
                d1,
                () => {
                    bool result = false;
                    syncInvoke(currentForm, () => {
                        using (ConfigureWebServiceProxyServerForm c
                                = new ConfigureWebServiceProxyServerForm()) {
                            // The dialog is filled in from the currently saved settings, so the
                            // user edits what is stored rather than starting from empty fields.
                            c.SetProxySettings(
                                WebServiceManager.Current.WebProxy);
                            if (c.ShowDialog(currentForm)
                                    == DialogResult.OK) {
                                WebServiceManager.Current
                                    .SetProxySettings(c.WebProxy);
                                result = true;
                            } else {
                                result = false;
                            }
                        }
                    });
                    return result;
                });
        }

        /// <summary>
        /// Sorgt dafür, daß ein fehlgeschlagener Zugriff auf
        /// einen Web Service beim Zugriff über einen Proxy
        /// wiederholt wird, sollte d2 (eine Funktion, die das
        /// Opfer des jeweiligen Exceptions kennt) true liefern.
        /// </summary>
        /// <param name="d1">
        /// Die zu schützende Funktion. Kann beliebig komplex
        /// sein.
        /// </param>
        static void DoProxyProtect(
                ProxyMethodToProtectDelegate d1,
                ConfigureProxyDelegate d2) {
            // A null d1 does nothing and never shows the dialog.
            if (d1 != null) {
                int tryCount = 0;
                while (true) {
                    tryCount++;

                    try {
                        // Die zu schützende Funktion.
                        d1();
                    } catch (System.Net.WebException x) {
                        Trace.TraceWarning(
                            $"{tryCount}. time caught web exception "
                                + $"{x.Message} (Status {x.Status}).");
                        // This check runs before the proxy test, so every kind of WebException
                        // counts toward the limit. The eleventh consecutive failure is rethrown,
                        // which allows at most 10 dialog-driven retries.
                        if (tryCount > 10) {
                            // Gib auf.
                            Trace.TraceWarning(
                                $"Caught 407 for the {tryCount}th time."
                                    + $" canceling.");
                            throw;
                        }
                        // Feststellen, daß das Problem nicht daher rührt,
                        // daß der Benutzer noch nicht gecheckt wurde,
                        // sondern tatsächlich ein Proxy-Problem vorliegt.
                        // Bei manchen Proxies liefert der Web Service einen
                        // ReceiveFailure.
                        if (x.Status
                                    == System.Net.WebExceptionStatus
                                        .ServerProtocolViolation
                                || x.Status
                                    == System.Net.WebExceptionStatus
                                        .ReceiveFailure
                                || (x.Response != null
                                    && ((System.Net.HttpWebResponse)x.Response)
                                            .StatusCode
                                        == HttpStatusCode.ProxyAuthenticationRequired)) {
                                // Aufs Proxy-Problem reagieren.
                                Trace.TraceWarning(
                                    "HTTP 407 returned. Showing proxy dialog "
                                        + "now.");
                                // A null d2 behaves like a cancelled dialog: the exception is
                                // rethrown at once.
                                if (d2 != null && d2()) {
                                    // Mit dem Proxy-Server-Passwort versuchen
                                    // wir uns zu holen, was uns zusteht.
                                    continue;
                                }

                                // Dieser Fall bedeutet, daß der Anwender den
                                // Dialog abgebrochen hat.
                                Trace.TraceInformation(
                                    "Proxy dialog canceled. Finish.");
                                throw;
                            }
                            // WebExceptions that do not look like proxy problems are rethrown
                            // without a retry and without showing the dialog.
                            throw;
                    }

                    // Reached only when d1 finished without throwing.
                    break;
                }
            }
        }


    }


    #endregion



    #region Simple wrapper that also protects GuardWebServiceCall.


    /// <summary>
    /// Variant that retries with a given client object. After the user confirms the dialog, that
    /// client's Proxy is replaced, so the retried call uses the new settings even on a client
    /// created before the change.
    /// </summary>
    internal static class ProxyProtect {

        public delegate void ProxyMethodToProtectDelegate();

        private delegate bool ConfigureProxyDelegate(
            HttpWebClientProtocol client);
        private delegate bool ConfigureProxyDelegate2(
            WebClient client);

        private static void syncInvoke(
                ISynchronizeInvoke control, MethodInvoker del) {
            if (control != null && control.InvokeRequired) {
                control.Invoke(del, null);
            } else {
                del();
            }
        }

        /// <summary>
        /// currentForm may be null or a control that is not a form. With null, the dialog is shown
        /// on the current thread and has no owner.
        /// </summary>
        public static void DoProxyProtect(
                HttpWebClientProtocol client, Control currentForm,
                ProxyMethodToProtectDelegate d1) {
            DoProxyProtect(
                client,
                d1,
                (HttpWebClientProtocol client1) => {
                    bool result = false;
                    syncInvoke(currentForm, () => {
                        using (ConfigureWebServiceProxyServerForm c
                                = new ConfigureWebServiceProxyServerForm()) {
                            c.SetProxySettings(
                                WebServiceManager.Current.WebProxy);
                            if (c.ShowDialog(currentForm)
                                    == DialogResult.OK) {
                                WebServiceManager.Current
                                    .SetProxySettings(c.WebProxy);
                                // The proxy is read back through WebServiceManager instead of
                                // being taken from the dialog, so the retry uses the same
                                // credential handling as newly built clients.
                                client1.Proxy =
                                    WebServiceManager.Current.WebProxy;
                                result = true;
                            } else {
                                result = false;
                            }
                        }
                    });
                    return result;
                });
        }

        /// <summary>
        /// Sorgt dafür, daß ein fehlgeschlagener Zugriff auf
        /// einen Web Service beim Zugriff über einen Proxy
        /// wiederholt wird, sollte d2 (eine Funktion, die das
        /// Opfer des jeweiligen Exceptions kennt) true liefern.
        /// </summary>
        /// <param name="client">
        /// Der vom Aufrufer zu verwendende Web-Client.
        /// </param>
        /// <param name="d1">
        /// Die zu schützende Funktion. Kann beliebig komplex
        /// sein.
        /// </param>
        static void DoProxyProtect(
                HttpWebClientProtocol client,
                ProxyMethodToProtectDelegate d1,
                ConfigureProxyDelegate d2) {
            if (d1 != null) {
                int tryCount = 0;
                while (true) {
                    tryCount++;

                    try {
                        // Die zu schützende Funktion.
                        d1();
                    } catch (System.Net.WebException x) {
                        Trace.TraceWarning(
                            $"{tryCount}. time caught web exception "
                                + $"{x.Message} (Status {x.Status}).");
                        // Non-proxy failures also increment tryCount, but they are rethrown right
                        // away, so only repeated proxy failures can reach this limit.
                        if (tryCount > 10) {
                            // Gib auf.
                            Trace.TraceWarning(
                                $"Caught 407 for the {tryCount}th time. "
                                    + $"canceling.");
                            throw;
                        }
                        // Feststellen, daß das Problem nicht daher rührt,
                        // daß der Benutzer noch nicht gecheckt wurde,
                        // sondern tatsächlich ein Proxy-Problem vorliegt.
                        // Bei manchen Proxies liefert der Web Service einen
                        // ReceiveFailure.
                        if (x.Status
                                    == System.Net.WebExceptionStatus
                                        .ServerProtocolViolation
                                || x.Status
                                    == System.Net.WebExceptionStatus
                                        .ReceiveFailure
                                || (x.Response != null
                                    && ((System.Net.HttpWebResponse)x.Response)
                                            .StatusCode
                                        == HttpStatusCode.ProxyAuthenticationRequired)) {
                                // Aufs Proxy-Problem reagieren.
                                Trace.TraceWarning(
                                    "HTTP 407 returned. Showing proxy dialog "
                                        + "now.");
                                // d2 receives the same client instance that d1 is expected to use.
                                // If d1 used a different client, the new proxy would not reach the
                                // retried call.
                                if (d2 != null && d2(client)) {
                                    // Mit dem Proxy-Server-Passwort versuchen
                                    // wir uns zu holen, was uns zusteht.
                                    continue;
                                }

                                // Dieser Fall bedeutet, daß der Anwender den
                                // Dialog abgebrochen hat.
                                Trace.TraceInformation(
                                    "Proxy dialog canceled. Finish.");
                                throw;
                            }
                            throw;
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Overload for WebClient, which is not an HttpWebClientProtocol. The behaviour matches the
        /// SOAP client version: the dialog sets and saves the settings, then updates client.Proxy
        /// before retrying.
        /// </summary>
        public static void DoProxyProtect(
                WebClient client, Control currentForm,
                ProxyMethodToProtectDelegate d1) {
            DoProxyProtect(
                client,
                d1,
                (WebClient client1) => {
                    bool result = false;
                    syncInvoke(currentForm, () => {
                        using (ConfigureWebServiceProxyServerForm c
                                = new ConfigureWebServiceProxyServerForm()) {
                            c.SetProxySettings(
                                WebServiceManager.Current.WebProxy);
                            if (c.ShowDialog(currentForm) == DialogResult.OK) {
                                WebServiceManager.Current
                                    .SetProxySettings(c.WebProxy);
                                client1.Proxy =
                                    WebServiceManager.Current.WebProxy;
                                result = true;
                            } else {
                                result = false;
                            }
                        }
                    });
                    return result;
                });
        }

        static void DoProxyProtect(
                WebClient client,
                ProxyMethodToProtectDelegate d1,
                ConfigureProxyDelegate2 d2) {
            if (d1 != null) {
                int tryCount = 0;
                while (true) {
                    tryCount++;

                    try {
                        // Die zu schützende Funktion.
                        d1();
                    } catch (System.Net.WebException x) {
                        Trace.TraceWarning(
                            $"{tryCount}. time caught web exception {x.Message} " +
                                $"(Status {x.Status}).");

                        // 10 is the number of retries allowed after the first attempt: tryCount
                        // reaches 11 only on the eleventh failure in a row.
                        if (tryCount > 10) {
                            // Gib auf.
                            Trace.TraceWarning(
                                $"Caught 407 for the {tryCount}th time. canceling.");
                            throw;
                        }
                        // Feststellen, daß das Problem nicht daher rührt,
                        // daß der Benutzer noch nicht gecheckt wurde,
                        // sondern tatsächlich ein Proxy-Problem vorliegt.
                        // Bei manchen Proxies liefert der Web Service einen
                        // ReceiveFailure.
                        if (x.Status
                                    == System.Net.WebExceptionStatus
                                        .ServerProtocolViolation
                                || x.Status
                                    == System.Net.WebExceptionStatus
                                        .ReceiveFailure
                                || (x.Response != null
                                    && ((System.Net.HttpWebResponse)x.Response)
                                            .StatusCode
                                        == HttpStatusCode.ProxyAuthenticationRequired)) {
                                // Aufs Proxy-Problem reagieren.
                                Trace.TraceWarning(
                                    "HTTP 407 returned. Showing proxy dialog now.");
                                // A false result means the dialog was cancelled, and the last
                                // WebException is rethrown to the caller.
                                if (d2 != null && d2(client)) {
                                    // Mit dem Proxy-Server-Passwort versuchen
                                    // wir uns zu holen, was uns zusteht.
                                    continue;
                                }

                                // Dieser Fall bedeutet, daß der Anwender den
                                // Dialog abgebrochen hat.
                                Trace.TraceInformation(
                                    "Proxy dialog canceled. Finish.");
                                throw;
                            }
                            throw;
                    }

                    break;
                }
            }
        }

    }


    #endregion


}
