using System;
using System.Text;

namespace Ralvenor.VoyagerLibrary.Logging
{
    public static class Logger
    {
        /// <summary>
        /// The exception with all its inner exceptions, each with type, message and stack trace,
        /// outermost first.
        /// </summary>
        public static string MakeTraceMessage(Exception x)
        {
            var sb = new StringBuilder();
            var level = 0;
            for (var e = x; e != null; e = e.InnerException, level++)
            {
                if (level > 0) sb.AppendLine().AppendLine("--- Inner exception ---");
                sb.AppendLine(e.GetType().FullName + ": " + e.Message);
                if (!string.IsNullOrEmpty(e.StackTrace)) sb.AppendLine(e.StackTrace);
            }
            return sb.ToString().TrimEnd();
        }
    }
}
