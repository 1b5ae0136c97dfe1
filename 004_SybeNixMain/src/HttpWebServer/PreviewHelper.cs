/*
 * Adjusts HTML as plain strings. InsertAdditionalHtml adds page-transition meta tags, a jQuery
 * script unless the text already mentions "/jquery", and a style removing focus outlines before
 * the head closes. It also adds an X-UA-Compatible meta tag after the opening head tag.
 * RemoveUnwantedHtml rewrites "url(none)", names every iframe "__fra" and drops anything before
 * the DOCTYPE.
 */
using System;
using System.Text.RegularExpressions;


namespace SybeNix.Main.HttpWebServer
{
	internal static class PreviewHelper
	{
		public static string InsertAdditionalHtml(string text)
		{
			if (string.IsNullOrEmpty(text)) { return text; }

			string additionalHtml = "<meta http-equiv=\"Page-Enter\" content=\"blendTrans(Duration=0.02)\" />\r\n\t\t\t\t\t\t" +
															"<meta http-equiv=\"Page-Exit\" content=\"blendTrans(Duration=0.02)\" />\r\n\t\t\t\t\t\t" +
															checkGetJQueryRef(text) + "\r\n\t\t\t\t\t\t" +
															"<style type=\"text/css\">\r\n\t\t\t\t\t\t\t" +
															":focus{ outline:0 }\r\n\t\t\t\t\t\t" +
															"</style>\r\n\t\t\t\t\t\t" +
															"</head>";

			// Only the exact lowercase "</head>" is replaced, while the regex below matches
			// opening head tags in any case.
			text = text.Replace("</head>", additionalHtml);

			text = Regex.Replace(text, "(<head[^>]*>)", "$1" + " <meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge\">", RegexOptions.Singleline | RegexOptions.IgnoreCase);

			return text;
		}

		private static string checkGetJQueryRef(string text)
		{
			// Text already has jquery reference.
			if (text.Contains("/jquery")) { return string.Empty; }

			return "<script type=\"text/javascript\" src=\"/_inline-editing/jquery.js\"></script>";
		}

		public static string RemoveUnwantedHtml(string text)
		{
			if (string.IsNullOrEmpty(text)) { return text; }

			text = text.Replace("url(none)", "none");
			// Lowercase and uppercase iframe tags are handled separately because Replace is
			// case-sensitive.
			text = text.Replace("<iframe", "<iframe name=\"__fra\"");
			text = text.Replace("<IFRAME", "<IFRAME name=\"__fra\"");

			// Remove all text before DocType.
			text = doRemoveBeforeDocType(text);

			return text;
		}

		private static string doRemoveBeforeDocType(string text)
		{
			const string docTypeStart = @"<!DOCTYPE";
			int startIndex = text.IndexOf(docTypeStart, StringComparison.Ordinal);
			// A startIndex of -1 (no DOCTYPE) or 0 leaves the text as is. "junk<!DOCTYPE html>"
			// becomes "<!DOCTYPE html>".
			if (startIndex <= 0) { return text; }

			return text.Substring(startIndex);
		}

		public static string RemoveInlineEditingElements(string html)
		{
			return html;
		}
	}
}
