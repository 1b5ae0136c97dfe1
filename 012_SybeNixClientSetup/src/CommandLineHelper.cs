/*
 * Reads setup switches from the process command line on every property access, without caching the
 * result. Flag switches must match a whole argument exactly and case-sensitively. The key=value
 * switches are found with case-insensitive regular expressions and turned into booleans by
 * convertToBoolean. The first matching argument decides each value, and an absent switch falls
 * back to a fixed default.
 */
using System;
using System.Text.RegularExpressions;

namespace SybeNix.ClientSetup
{
	/// <summary>
	/// Helper for parsing command line parameters.
	/// </summary>
	internal static class CommandLineHelper
	{
		#region Static methods
		public static bool IsSilent
		{
			get
			{
				// /hidden implies silent mode.
				if (IsInvisible)
				{
					return true;
				}

				foreach (string arg in Environment.GetCommandLineArgs())
				{
					if (arg == "/silent")
					{
						return true;
					}
				}

				return false;
			}
		}

		public static bool IsInvisible
		{
			get
			{
				foreach (string arg in Environment.GetCommandLineArgs())
				{
					if (arg == "/hidden")
					{
						return true;
					}
				}

				return false;
			}
		}

		public static string ShortcutParameters
		{
			get
			{
				foreach (string arg in Environment.GetCommandLineArgs())
				{
					// Only the first argument beginning with /scparams is used. For
					// /scparams=[C:\data] the prefix, the surrounding spaces and the leading '='
					// are removed, giving [C:\data], and the replacements below turn it into
					// "C:\data" with real double quotes.
					if (arg.StartsWith("/scparams"))
					{
						string result = arg.Substring("/scparams".Length).Trim().TrimStart(new char[] { '=' }).Trim();
						if (result.StartsWith("\"") && result.EndsWith("\""))
						{
							result = result.Substring(1, result.Length - 2);
						}
						else if (result.StartsWith("'") && result.EndsWith("'"))
						{
							result = result.Substring(1, result.Length - 2);
						}

						result = result.Replace("\\\"", "\"");
						// <, >, [ and ] all become double quotes, so none of these characters can
						// appear literally in the result.
						result = result.Replace("<", "\"");
						result = result.Replace(">", "\"");
						result = result.Replace("[", "\"");
						result = result.Replace("]", "\"");
						result = result.Replace("\\'", "'");

						return result;
					}
				}

				return null;
			}
		}

		public static bool WantAdjustConfig
		{
			get
			{
				foreach (string arg in Environment.GetCommandLineArgs())
				{
					// Group 1 takes everything after the '=' up to the last word boundary, so
					// /Config = No yields No, which convertToBoolean turns into false.
					Match match = Regex.Match(arg, @"/config\s*=\s*([^\b]+)\b", RegexOptions.IgnoreCase);
					if (match.Success)
					{
						return convertToBoolean(match.Groups[1].Value);
					}
				}

				return true;
			}
		}

		public static bool WantAdjustCasPol
		{
			get
			{
				foreach (string arg in Environment.GetCommandLineArgs())
				{
					Match match = Regex.Match(arg, @"/caspol\s*=\s*([^\b]+)\b", RegexOptions.IgnoreCase);
					if (match.Success)
					{
						return convertToBoolean(match.Groups[1].Value);
					}
				}

				return true;
			}
		}

		public static bool WantCreateShortcuts
		{
			get
			{
				foreach (string arg in Environment.GetCommandLineArgs())
				{
					Match match = Regex.Match(arg, @"/shortcuts\s*=\s*([^\b]+)\b", RegexOptions.IgnoreCase);
					if (match.Success)
					{
						return convertToBoolean(match.Groups[1].Value);
					}
				}

				return true;
			}
		}
		public static bool WantRemoveShortcuts
		{
			get
			{
				foreach (string arg in Environment.GetCommandLineArgs())
				{
					Match match = Regex.Match(arg, @"/uninstallshortcuts\s*=\s*([^\b]+)\b", RegexOptions.IgnoreCase);
					if (match.Success)
					{
						return convertToBoolean(match.Groups[1].Value);
					}
				}

				// Unlike the other key=value switches, removing shortcuts is off unless it is
				// asked for.
				return false;
			}
		}

		private static bool convertToBoolean(string s)
		{
			// True, ja, wahr, yes, 1 and -1 are accepted after trimming and lower-casing. Null,
			// empty and every other value give false, so both /shortcuts=no and /shortcuts=off
			// disable shortcuts.
			if (string.IsNullOrEmpty(s))
			{
				return false;
			}

			s = s.Trim().ToLowerInvariant();
			if ((s == "true") ||
				(s == "ja") ||
				(s == "wahr") ||
				(s == "yes") ||
				(s == "1") ||
				(s == "-1"))
			{
				return true;
			}

			return false;
		}
		#endregion
	}
}
