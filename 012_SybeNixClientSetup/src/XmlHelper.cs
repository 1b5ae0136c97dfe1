/*
 * Writes a key/value pair into the appSettings section of a configuration XmlDocument. Missing
 * configuration and appSettings elements are created, and an existing entry whose key matches
 * case-insensitively is replaced.
 */
using System;
using System.Xml;

namespace SybeNix.ClientSetup
{
	internal static class XmlHelper
	{
		public static void SetAppSettings(XmlDocument xml, string key, string value)
		{
			XmlNode appSettings =
				checkGetNode(checkGetNode(xml, "configuration"), "appSettings");

			foreach (XmlNode n in appSettings.ChildNodes)
			{
				XmlAttribute attr = getAttribute(n, "key");
				if (attr != null && string.Equals(attr.Value, key, StringComparison.InvariantCultureIgnoreCase))
				{
					appSettings.RemoveChild(n);
					// Only the first match is removed, and leaving the loop stops enumeration of
					// ChildNodes right after it was changed.
					break;
				}
			}

			XmlElement add =
				xml.CreateElement("add");
			setAttribute(add, "key", key);
			setAttribute(add, "value", value);
			// The new entry is appended at the end, so a replaced key moves to the last position.
			appSettings.AppendChild(add);
		}

		private static void setAttribute(XmlElement node, string name, string value)
		{
			XmlAttribute attr = node.OwnerDocument.CreateAttribute(name);
			attr.Value = value;
			node.Attributes.Append(attr);
		}

		private static XmlAttribute getAttribute(XmlNode node, string name)
		{
			// Non-element nodes such as text or comments have no attribute collection.
			if (node.Attributes == null)
				return null;

			foreach (XmlAttribute attr in node.Attributes)
				if (string.Equals(attr.Name, name, StringComparison.InvariantCultureIgnoreCase))
					return attr;

			return null;
		}

		private static XmlNode checkGetNode(XmlNode parentNode, string nodeName)
		{
			XmlNode x = parentNode.SelectSingleNode(nodeName);
			if (x != null)
				return x;

			// An XmlDocument's own OwnerDocument is null, so when the parent is the document
			// itself, it is used directly.
			XmlDocument document = parentNode as XmlDocument ?? parentNode.OwnerDocument;
			x = document.CreateElement(nodeName);
			parentNode.AppendChild(x);

			return x;
		}
	}
}
