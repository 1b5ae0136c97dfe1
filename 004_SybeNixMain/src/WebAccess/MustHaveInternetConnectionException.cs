/*
 * Exception raised when an operation needs an internet connection. Its Message is built from the
 * caller's Reason: the generic resource text when Reason is empty, the reason as-is when it looks
 * like a full sentence, and otherwise a resource template filled with the normalized reason.
 */
using System;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using SybeNix.Main.Properties;

namespace SybeNix.Main.WebAccess
{
    [Serializable]
    public class MustHaveInternetConnectionException : Exception
    {
        public MustHaveInternetConnectionException(string reason)
        {
            Reason = reason;
        }

        protected MustHaveInternetConnectionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public string Reason { get; }

        public override string Message
        {
            get
            {
                if (string.IsNullOrEmpty(Reason))
                {
                    return Resources.MustHaveInternet;
                }
                // Example: "Update check" is not a full sentence, so Message becomes
                // MustHaveInternet2 formatted with "Update check.".
                if (!isFullSentence(Reason))
                {
                    return string.Format(Resources.MustHaveInternet2, make(Reason));
                }
                return Reason;
            }
        }

        private static bool isFullSentence(string reason)
        {
            if (string.IsNullOrWhiteSpace(reason))
            {
                return false;
            }
            if (!reason.EndsWith("."))
            {
                return false;
            }
            // A full sentence needs a trailing period and at least five whitespace-separated
            // words. "Cannot download the update now." has five words and is used verbatim;
            // "Download failed." has only two.
            var tokens = Regex.Split(reason.Trim(), @"\s+");
            return tokens.Length >= 5;
        }

        private static string make(string reason)
        {
            if (string.IsNullOrWhiteSpace(reason))
            {
                return string.Empty;
            }
            // TrimEnd removes every trailing dot, so " Sync data.. " becomes "Sync data." with
            // exactly one period.
            reason = reason.Trim().TrimEnd('.').Trim();
            return reason + ".";
        }
    }
}
