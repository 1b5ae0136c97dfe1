/*
 * Holds the outcome of a bug tracker note import and turns it into an XML string and back, so it
 * can be stored in settings. SerializeToString writes a root info element with an importCount
 * attribute and one item element per imported note. Each item carries the IDs and date as
 * attributes and the text and reporter as child elements. DeserializeFromString reads the same
 * shape. Numbers and dates are written with the invariant culture.
 */
#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Ralvenor.VoyagerLibrary.Common;

#endregion

namespace SybeNix.BugTrackerRuntime.BusinessLogic
{
    /// <summary>
    /// One imported note: the result item it was added to, the issue ID, the note date, the
    /// reporter and the text.
    /// </summary>
    public class BugTrackerModificationResultItem
    {
        public int PlannedTestCaseResultItemID { get; internal set; }

        public DateTime BugTrackerDate { get; internal set; }

        public string BugTrackerReporter { get; internal set; }

        public string BugTrackerText { get; internal set; }

        public int BugID { get; internal set; }
    }

    public class BugTrackerModificationResult
    {
        /// <summary>
        /// Total number of imported notes, written as the importCount attribute.
        /// </summary>
        public int ImportedNoteCount { get; internal set; }

        public BugTrackerModificationResultItem[] Items { get; internal set; }

        #region Serialization

        internal void DeserializeFromString(string rawXml)
        {
            // Resets first, so an empty string yields a count of zero and an empty Items array
            // rather than null.
            ImportedNoteCount = 0;
            Items = new BugTrackerModificationResultItem[0];

            if (!string.IsNullOrEmpty(rawXml))
            {
                var document = new XmlDocument();
                // With no resolver, loading never fetches external DTDs or entities.
                document.XmlResolver = null;
                // Malformed XML makes LoadXml throw an XmlException, which is not caught here.
                document.LoadXml(rawXml);

                XmlNode infoNode = document.SelectSingleNode("/info");
                if (infoNode != null && infoNode.Attributes != null)
                {
                    XmlHelper.ReadAttribute(out int importedNoteCount, infoNode.Attributes["importCount"]);
                    ImportedNoteCount = importedNoteCount;
                }

                XmlNodeList itemNodes = document.SelectNodes("/info/item");
                if (itemNodes != null)
                {
                    var items = new List<BugTrackerModificationResultItem>();

                    foreach (XmlNode itemNode in itemNodes)
                    {
                        var item = new BugTrackerModificationResultItem();
                        if (itemNode.Attributes != null)
                        {
                            XmlHelper.ReadAttribute(out int ptcriID, itemNode.Attributes["plannedTestCaseResultItemID"]);
                            item.PlannedTestCaseResultItemID = ptcriID;

                            XmlHelper.ReadAttribute(out int bugID, itemNode.Attributes["bugID"]);
                            item.BugID = bugID;

                            XmlHelper.ReadAttribute(out DateTime date, itemNode.Attributes["bugTrackerDate"]);
                            item.BugTrackerDate = date;

                            // The text and reporter elements are optional; when one is missing,
                            // its property stays null.
                            XmlNode descriptionNode = itemNode.SelectSingleNode("bugTrackerText");
                            if (descriptionNode != null)
                            {
                                item.BugTrackerText = descriptionNode.InnerText;
                            }

                            XmlNode reporterNode = itemNode.SelectSingleNode("bugTrackerReporter");
                            if (reporterNode != null)
                            {
                                item.BugTrackerReporter = reporterNode.InnerText;
                            }

                            items.Add(item);
                        }
                    }

                    // Replaced even when there are no item nodes, so a result serialized with
                    // Items null reads back with an empty array.
                    Items = items.ToArray();
                }
            }
        }

        public string SerializeToString()
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("info");
            document.AppendChild(root);

            XmlAttribute importCountAttribute = document.CreateAttribute("importCount");
            // The invariant culture keeps digit formatting independent of the machine's culture.
            importCountAttribute.InnerText =
                ImportedNoteCount.ToString(CultureInfo.InvariantCulture);
            root.Attributes.Append(importCountAttribute);

            // When Items is null, only the root element with its count is written.
            if (Items != null)
            {
                foreach (BugTrackerModificationResultItem item in Items)
                {
                    XmlElement itemNode = document.CreateElement("item");
                    root.AppendChild(itemNode);

                    XmlAttribute idAttribute = document.CreateAttribute("plannedTestCaseResultItemID");
                    idAttribute.InnerText = item.PlannedTestCaseResultItemID.ToString(CultureInfo.InvariantCulture);
                    itemNode.Attributes.Append(idAttribute);

                    XmlAttribute bugIDAttribute = document.CreateAttribute("bugID");
                    bugIDAttribute.InnerText = item.BugID.ToString(CultureInfo.InvariantCulture);
                    itemNode.Attributes.Append(bugIDAttribute);

                    XmlAttribute dateAttribute = document.CreateAttribute("bugTrackerDate");
                    // Stored to whole seconds, so after a round trip a date loses its fractional
                    // part.
                    dateAttribute.InnerText = item.BugTrackerDate.ToString("yyyy-MM-dd HH:mm:ss",
                                                                           CultureInfo.InvariantCulture);
                    itemNode.Attributes.Append(dateAttribute);

                    XmlElement descriptionElement = document.CreateElement("bugTrackerText");
                    itemNode.AppendChild(descriptionElement);
                    descriptionElement.InnerText = item.BugTrackerText;

                    XmlElement reporterElement = document.CreateElement("bugTrackerReporter");
                    itemNode.AppendChild(reporterElement);
                    reporterElement.InnerText = item.BugTrackerReporter;
                }
            }

            // No XML declaration is added; an empty result comes out as <info importCount="0" />.
            return document.OuterXml;
        }

        #endregion
    }
}
