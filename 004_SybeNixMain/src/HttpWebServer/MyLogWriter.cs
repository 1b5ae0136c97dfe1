/*
 * Adapts the HttpServer library's ILogWriter to LogCentral. Each message is logged twice: once as
 * Info with the priority name in its prefix, and once at the level mapped from that priority.
 */
using System;
using HttpServer;
using Ralvenor.VoyagerLibrary.Logging;


namespace SybeNix.Main.HttpWebServer
{
	internal class MyLogWriter : ILogWriter
	{
		#region ILogWriter Members

		public void Write(object source, LogPrio priority, string message)
		{
			traceLog(priority.ToString(), message);
			LogCentral.Current.LogTyped(mapLogType(priority), formatLogMessage(message));
		}

		private static void traceLog(string type, string message)
		{
			LogCentral.Current.Info("[Preview web server, " + type + "] " + message);
		}

		private static string formatLogMessage(string message)
		{
			return "[Preview web server] " + message;
		}

		#endregion

		#region Help methods

		/// <summary>
		/// Trace and Info both become LogType.Info. A value outside the listed priorities throws
		/// instead of being dropped.
		/// </summary>
		private static LogType mapLogType(LogPrio priority)
		{
			switch (priority)
			{
				case LogPrio.Trace:
					return LogType.Info;

				case LogPrio.Debug:
					return LogType.Debug;

				case LogPrio.Info:
					return LogType.Info;

				case LogPrio.Warning:
					return LogType.Warning;

				case LogPrio.Error:
					return LogType.Error;

				case LogPrio.Fatal:
					return LogType.Fatal;

				default:
					throw new ArgumentOutOfRangeException("priority", priority, null);
			}
		}

		#endregion
	}
}
