/*
 * Keeps a bug tracker import's field associations as a list and converts it to or from XML. The
 * public string overloads wrap the list in a standalone document with an "infos" root. The
 * internal overloads write to or read from a given element, so an owner can embed the same "info"
 * children in its own XML.
 */
using System.Collections.Generic;
using System.Xml;
using Ralvenor.VoyagerLibrary.Common;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.BugTracker
{
    /// <summary>
    /// The field associations of a bug tracker import, kept as "info" elements under the import
    /// information's element.
    /// </summary>
    public class BugTrackerImportIntoTestCasesAssociationInformationCollection : List<BugTrackerImportIntoTestCasesAssociationInformation>
    {
        public string ToXml()
        {
            var doc = XmlHelper.CreateDocument();
            var root = doc.CreateElement("infos");
            doc.AppendChild(root);
            ToXml(root);
            return doc.OuterXml;
        }

        /// <summary>
        /// A null or empty text leaves the collection empty.
        /// </summary>
        public void FromXml(string xml)
        {
            // Clearing first means a null or empty text leaves an empty list rather than the
            // previous entries.
            Clear();
            if (!string.IsNullOrEmpty(xml))
            {
                var doc = XmlHelper.CreateDocument();
                doc.LoadXml(xml);
                FromXml(doc.DocumentElement);
            }
        }

        internal void ToXml(XmlElement parentNode)
        {
            foreach (var info in this)
            {
                info.ToXml(parentNode);
            }
        }

        internal void FromXml(XmlNode parentNode)
        {
            // This overload also clears, because owners can call it directly without going through
            // the string overload.
            Clear();
            // Only direct children named "info" are read, and the parent's own name is never
            // checked.
            var nodes = parentNode.SelectNodes("info");
            if (nodes == null)
            {
                return;
            }

            foreach (XmlNode node in nodes)
            {
                // A new instance is used for each element, so any missing attribute falls back to
                // the constructor defaults.
                var info = new BugTrackerImportIntoTestCasesAssociationInformation();
                info.FromXml(node);
                Add(info);
            }
        }
    }
}
