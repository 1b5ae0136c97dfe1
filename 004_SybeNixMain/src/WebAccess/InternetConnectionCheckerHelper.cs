/*
 * Turns the connection checks into a guard: returns true when the check passes, otherwise throws
 * MustHaveInternetConnectionException carrying reason, or returns false when throwing is turned
 * off.
 */
namespace SybeNix.Main.WebAccess
{
    internal static class InternetConnectionCheckerHelper
    {
        public static bool CheckOrThrowIfNotConnected(
            string reason,
            bool throwIfNoInternetConnection = true,
            bool forceCheck = false)
        {
            if (InternetConnectionChecker.IsConnectedToInternet(forceCheck))
            {
                return true;
            }
            if (throwIfNoInternetConnection)
            {
                throw new MustHaveInternetConnectionException(reason);
            }
            return false;
        }

        /// <summary>
        /// Uses the full layered vendor-service check with its default allowProxyProtect of true.
        /// When throwing is on, it raises the same exception type as the plain connection check.
        /// </summary>
        public static bool CheckOrThrowZetaWebServerNotAvailable(
            string reason,
            bool throwIfNoInternetConnection = true,
            bool forceCheck = false)
        {
            if (InternetConnectionChecker.IsZetaWebServerAvailable(forceCheck))
            {
                return true;
            }
            if (throwIfNoInternetConnection)
            {
                throw new MustHaveInternetConnectionException(reason);
            }
            return false;
        }
    }
}
