/*
 * Keeps an ordered list of association settings and turns the whole list into one XML string and
 * back. The string has an `infos` root with one `info` element per item, in list order.
 */
using System.Collections.Generic;
using System.Xml;
using Ralvenor.VoyagerLibrary.Common;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Excel
{
    public class ExcelImportAssociationInformationCollection : List<ExcelImportAssociationInformation>
    {
        public string ToXml()
        {
            var document = XmlHelper.CreateDocument();

            var root = document.CreateElement("infos");
            document.AppendChild(root);

            foreach (var info in this)
            {
                info.ToXml(root);
            }

            return document.OuterXml;
        }

        /// <summary>
        /// Clears the list first, so null or empty input leaves it empty, and malformed XML makes
        /// LoadXml throw after the old items are already gone. Only `info` children of the root
        /// `infos` are read.
        /// </summary>
        public void FromXml(string xml)
        {
            Clear();

            if (!string.IsNullOrEmpty(xml))
            {
                var document = XmlHelper.CreateDocument();
                document.LoadXml(xml);

                var nodes = document.SelectNodes("/infos/info");

                if (nodes != null)
                {
                    foreach (XmlNode node in nodes)
                    {
                        var info = new ExcelImportAssociationInformation();
                        info.FromXml(node);
                        Add(info);
                    }
                }
            }
        }
    }
}
