/*
 * Holds the settings for importing bug tracker issues as test cases under a parent test unit, and
 * stores them as XML. ToXml() builds a document whose importInfo root element carries the prefix,
 * suffix, project name, project ID and attachment flag as attributes. It then lets the association
 * collection add its own content to that element. FromXml(string) parses such text and passes the
 * document node to FromXml(XmlNode), which finds importInfo as a child and reads the same
 * attributes back. Both read paths call Clear first.
 */
using System.Xml;
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.BugTracker
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    sealed class BugTrackerImportIntoTestCasesInformation
    {
        public Project Project { get; set; }
        public Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits.TestUnit ParentTestUnit { get; set; }
        public BugTrackerApi.Common.Objects.ZbtIssue[] Issues { get; set; }
        public bool ImportAttachments { get; set; }
        /// <summary>
        /// Projekt-Name, der im Bug-Tracker eingestellt ist.
        /// </summary>
        public string BugTrackerProjectName { get; set; }
        /// <summary>
        /// Projekt-ID, welches im Bug-Tracker eingestellt ist. (optional)
        /// </summary>
        public string BugTrackerProjectID { get; set; }
        /// <summary>
        /// Präfix, welches jedem importierten Testfall vorangestellt wird. (optional)
        /// </summary>
        public string TestCaseNamePrefix { get; set; }
        /// <summary>
        /// Suffix, welches jedem importierten Testfall nachgestellt wird. (optional)
        /// </summary>
        public string TestCaseNameSuffix { get; set; }
        /// <summary>
        /// Zuordnungs-Informationen
        /// </summary>
        public BugTrackerImportIntoTestCasesAssociationInformationCollection Associations { get; set; }
        /// <summary>
        /// True only when a project name is set and at least one association exists; the prefix,
        /// suffix and project ID may stay empty. For example, the name "A" with an empty collection
        /// gives false.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return !string.IsNullOrEmpty(this.BugTrackerProjectName) && this.Associations != null && this.Associations.Count > 0;
            }
        }
        /// <summary>
        /// Returns a standalone string whose importInfo root holds the attributes and associations,
        /// which is the shape FromXml(string) looks for as the document's child.
        /// </summary>
        public string ToXml()
        {
            XmlDocument xDoc = XmlHelper.CreateDocument();
            XmlElement xInfoElement = xDoc.CreateElement("importInfo");
            xDoc.AppendChild(xInfoElement);
            
            this.ToXml(xInfoElement);

            return xDoc.OuterXml;
        }
        /// <summary>
        /// Writes onto the given element itself instead of creating a child. When the node has no
        /// owner document, the attributes are skipped but the associations are still written.
        /// </summary>
        internal void ToXml(XmlElement parentNode)
        {
            if (parentNode.OwnerDocument != null)
            {
                XmlAttribute xTestCaseNamePrefix = parentNode.OwnerDocument.CreateAttribute("testCaseNamePrefix");
                parentNode.Attributes.Append(xTestCaseNamePrefix);
                xTestCaseNamePrefix.Value = this.TestCaseNamePrefix;

                XmlAttribute xTestCaseNameSuffix = parentNode.OwnerDocument.CreateAttribute("testCaseNameSuffix");
                parentNode.Attributes.Append(xTestCaseNameSuffix);
                xTestCaseNameSuffix.Value = this.TestCaseNameSuffix;

                XmlAttribute xProjectName = parentNode.OwnerDocument.CreateAttribute("projectName");
                parentNode.Attributes.Append(xProjectName);
                xProjectName.Value = this.BugTrackerProjectName;

                XmlAttribute xProjectID = parentNode.OwnerDocument.CreateAttribute("projectID");
                parentNode.Attributes.Append(xProjectID);
                xProjectID.Value = this.BugTrackerProjectID;

                XmlAttribute xImportAttachments = parentNode.OwnerDocument.CreateAttribute("importAttachments");
                parentNode.Attributes.Append(xImportAttachments);
                // Invariant culture keeps the text as True or False whatever the user's locale is,
                // so it reads back the same way.
                xImportAttachments.Value = this.ImportAttachments.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            if (this.Associations != null)
            {
                this.Associations.ToXml(parentNode);
            }
        }
        public void FromXml(string xml)
        {
            this.Clear();
            // Null or empty text leaves the object in its cleared state instead of reaching
            // LoadXml, which would throw on empty input.
            if (!string.IsNullOrEmpty(xml))
            {
                XmlDocument xDoc = XmlHelper.CreateDocument();
                xDoc.LoadXml(xml);
                this.FromXml(xDoc);
            }
        }
        /// <summary>
        /// Expects the parent of importInfo, such as the XmlDocument itself; passing the importInfo
        /// element directly finds no such child and leaves the object cleared.
        /// </summary>
        public void FromXml(XmlNode parentNode)
        {
            this.Clear();
            XmlNode xInfoElement = parentNode.SelectSingleNode("importInfo");
            if (xInfoElement != null)
            {
                if (xInfoElement.Attributes != null)
                {
                    // Each attribute is read with the property's current value passed as the third
                    // argument, and the result is then assigned back to that property.
                    XmlHelper.ReadAttribute(out string xTestCaseNamePrefix, xInfoElement.Attributes["testCaseNamePrefix"], this.TestCaseNamePrefix);
                    TestCaseNamePrefix = xTestCaseNamePrefix;

                    XmlHelper.ReadAttribute(out string xTestCaseNameSuffix, xInfoElement.Attributes["testCaseNameSuffix"], this.TestCaseNameSuffix);
                    TestCaseNameSuffix = xTestCaseNameSuffix;

                    XmlHelper.ReadAttribute(out string xProjectName, xInfoElement.Attributes["projectName"], this.BugTrackerProjectName);
                    BugTrackerProjectName = xProjectName;

                    XmlHelper.ReadAttribute(out string xProjectID, xInfoElement.Attributes["projectID"], this.BugTrackerProjectID);
                    BugTrackerProjectID = xProjectID;

                    XmlHelper.ReadAttribute(out bool xImportAttachments, xInfoElement.Attributes["importAttachments"], this.ImportAttachments);
                    ImportAttachments = xImportAttachments;
                }

                // A new collection replaces any earlier one, even when the element has no
                // attributes, and is filled from the same importInfo element.
                this.Associations = new BugTrackerImportIntoTestCasesAssociationInformationCollection();
                this.Associations.FromXml(xInfoElement);
            }
        }
		public void Clear()
		{
			this.TestCaseNamePrefix = null;
			this.TestCaseNameSuffix = null;
			// The association collection is emptied in place rather than replaced, and is skipped
			// when it is null.
			this.Associations?.Clear();
			this.BugTrackerProjectName = null;
		}
	}
}
