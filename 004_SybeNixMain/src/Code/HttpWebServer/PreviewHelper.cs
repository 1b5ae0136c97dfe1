/*
 * Rewrites HTML as plain strings for preview display: adds head content, tags iframes and drops
 * text before the doctype.
 */
using System.Text.RegularExpressions;

namespace SybeNix.Main.Code.HttpWebServer
{
	internal static class PreviewHelper
	{
		/// <summary>
		/// Replaces each exact-case "&lt;/head&gt;" with transition meta tags, a jQuery script
		/// unless "/jquery" already appears, a style hiding focus outlines, and the closing tag. It
		/// then inserts an X-UA-Compatible meta after each opening head tag, matched
		/// case-insensitively.
		/// </summary>
		public static string InsertAdditionalHtml(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return text;
			}

			var result = string.Format(@"<meta http-equiv=""Page-Enter"" content=""blendTrans(Duration=0.02)"" />
						<meta http-equiv=""Page-Exit"" content=""blendTrans(Duration=0.02)"" />
						{0}
						<style type=""text/css"">
							:focus{{ outline:0 }}
						</style>
						</head>", checkGetJQueryRef(text));
			
			text = text.Replace("</head>", result);
			text = Regex.Replace(text, @"(<head[^>]*>)", @"$1 <meta http-equiv=""X-UA-Compatible"" content=""IE=edge"">", RegexOptions.Singleline | RegexOptions.IgnoreCase); ;
			return text;
		}

		static string checkGetJQueryRef(string text)
		{
			if (text.Contains("/jquery"))
			{
				return string.Empty;
			}
			return @"<script type=""text/javascript"" src=""/_inline-editing/jquery.js""></script>";
		}

		public static string RemoveUnwantedHtml(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return text;
			}
			text = text.Replace("url(none)", "none");
			// Replace is case-sensitive, so only these two spellings are tagged and "<Iframe" is
			// left as it is.
			text = text.Replace("<iframe", "<iframe name=\"__fra\"");
			text = text.Replace("<IFRAME", "<IFRAME name=\"__fra\"");
			text = doRemoveBeforeDocType(text);
			return text;
		}

		/// <summary>
		/// Drops everything before the first ordinal "&lt;!DOCTYPE". Text where it sits at position
		/// 0 or is absent comes back unchanged.
		/// </summary>
		static string doRemoveBeforeDocType(string text)
		{
			var locationOfDocType = text.IndexOf("<!DOCTYPE", System.StringComparison.Ordinal);
			if (locationOfDocType > 0)
			{
				return text.Substring(locationOfDocType);
			}
			return text;
		}
		
		public static string RemoveInlineEditingElements(string html)
		{
			return html;
		}
	}
}
