/*
 * Describes one mapping from a work item field, a macro or literal text to a test case
 * destination, plus an ordered list of such mappings, both readable from and writable to XML. Each
 * mapping becomes one info element whose attributes hold its flags, names and enum values. The
 * list reads info elements either under an infos element or directly under the given node.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Tfs
{
	public class TfsImportAssociationInformation {
		private String _sourceFieldName;
		public String SourceFieldName {
			get { return _sourceFieldName;}
			set { _sourceFieldName=value; }
		}

		private TfsImportDestinationFieldType _destinationFieldType;
		public TfsImportDestinationFieldType DestinationFieldType {
			get { return _destinationFieldType;}
			set { _destinationFieldType=value; }
		}

		private TfsImportSourceFieldType _sourceFieldType;
		public TfsImportSourceFieldType SourceFieldType {
			get { return _sourceFieldType;}
			set { _sourceFieldType=value; }
		}

		private AttributeStyleFieldType _destinationAttributeStyleFieldType;
		public AttributeStyleFieldType DestinationAttributeStyleFieldType {
			get { return _destinationAttributeStyleFieldType;}
			set { _destinationAttributeStyleFieldType=value; }
		}

		private String _destinationAttributeName;
		public String DestinationAttributeName {
			get { return _destinationAttributeName;}
			set { _destinationAttributeName=value; }
		}

		/// <summary>
		/// Trimming is on by default for new mappings.
		/// </summary>
		private bool _wantTrim=true;
		public bool WantTrim {
			get { return _wantTrim;}
			set { _wantTrim=value; }
		}

		/// <summary>
		/// When set, doImport runs the value through HtmlHelper.FormatMultiLine after any trimming.
		/// </summary>
		private bool _wantConvertLineBreaksToHtml;
		public bool WantConvertLineBreaksToHtml {
			get { return _wantConvertLineBreaksToHtml;}
			set { _wantConvertLineBreaksToHtml=value; }
		}

		internal void ToXml(System.Xml.XmlElement parentNode) {
			var doc=parentNode.OwnerDocument;
			if(doc!=null) {
				var info=doc.CreateElement("info");
				parentNode.AppendChild(info);
				var attribute=doc.CreateAttribute("wantTrim");
				info.Attributes.Append(attribute);
				attribute.Value=this.WantTrim.ToString(CultureInfo.InvariantCulture);
				attribute=doc.CreateAttribute("wantConvertLineBreaksToHtml");
				info.Attributes.Append(attribute);
				attribute.Value=this.WantConvertLineBreaksToHtml.ToString(CultureInfo.InvariantCulture);
				attribute=doc.CreateAttribute("sourceFieldName");
				info.Attributes.Append(attribute);
				attribute.Value=this.SourceFieldName;
				attribute=doc.CreateAttribute("destinationAttributeName");
				info.Attributes.Append(attribute);
				attribute.Value=this.DestinationAttributeName;
				attribute=doc.CreateAttribute("destinationFieldType");
				info.Attributes.Append(attribute);
				// Enum values are stored as integers, so renumbering an enum member changes how
				// previously stored XML is read.
				attribute.Value=((int)this.DestinationFieldType).ToString(CultureInfo.InvariantCulture);
				attribute=doc.CreateAttribute("sourceFieldType");
				info.Attributes.Append(attribute);
				attribute.Value=((int)this.SourceFieldType).ToString(CultureInfo.InvariantCulture);
				attribute=doc.CreateAttribute("attributeStyleFieldType");
				info.Attributes.Append(attribute);
				attribute.Value=((int)this.DestinationAttributeStyleFieldType).ToString(CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// Each field's current value is passed to ReadAttribute as the fallback argument, so a new
		/// instance passes its defaults, such as trimming on.
		/// </summary>
		internal void FromXml(System.Xml.XmlNode node) {
			if(node.Attributes!=null) {
				XmlHelper.ReadAttribute(out _wantTrim,node.Attributes["wantTrim"],_wantTrim);
				XmlHelper.ReadAttribute(out _wantConvertLineBreaksToHtml,node.Attributes["wantConvertLineBreaksToHtml"],_wantConvertLineBreaksToHtml);
				XmlHelper.ReadAttribute(out _sourceFieldName,node.Attributes["sourceFieldName"],_sourceFieldName);
				XmlHelper.ReadAttribute(out _destinationAttributeName,node.Attributes["destinationAttributeName"],_destinationAttributeName);
				Int32 intVal;
				// The integers read back are cast straight to the enums; doImport throws on source
				// or destination types it does not handle.
				XmlHelper.ReadAttribute(out intVal,node.Attributes["sourceFieldType"],(Int32)_sourceFieldType);
				_sourceFieldType=(TfsImportSourceFieldType)intVal;
				XmlHelper.ReadAttribute(out intVal,node.Attributes["destinationFieldType"],(Int32)_destinationFieldType);
				_destinationFieldType=(TfsImportDestinationFieldType)intVal;
				XmlHelper.ReadAttribute(out intVal,node.Attributes["attributeStyleFieldType"],(Int32)_destinationAttributeStyleFieldType);
				_destinationAttributeStyleFieldType=(AttributeStyleFieldType)intVal;
			}
		}
	}

	/// <summary>
	/// An ordered list of mappings; doImport applies them in this order, which also sets the
	/// running column index.
	/// </summary>
	public class TfsImportAssociationInformationCollection:List<TfsImportAssociationInformation> {
		/// <summary>
		/// The standalone form wraps the info elements in an infos root, unlike
		/// TestCaseTfsImportInformationBase.ToXml, which places them directly under importInfo.
		/// </summary>
		public String ToXml() {
			var doc=XmlHelper.CreateDocument();
			var root=doc.CreateElement("infos");
			doc.AppendChild(root);
			ToXml(root);
			return doc.OuterXml;
		}

		internal void ToXml(System.Xml.XmlElement parentNode) {
			foreach(var info in this) {
				info.ToXml(parentNode);
			}
		}

		internal void FromXml(System.Xml.XmlNode parentNode) {
			this.Clear();
			// Looks first for infos/info (the standalone layout) and falls back to info children
			// (the layout nested inside importInfo).
			var nodes=parentNode.SelectNodes("infos/info");
			if(nodes==null || nodes.Count<=0) {
				nodes=parentNode.SelectNodes("info");
			}
			if(nodes!=null) {
				foreach(System.Xml.XmlNode node in nodes) {
					var info=new TfsImportAssociationInformation();
					info.FromXml(node);
					this.Add(info);
				}
			}
		}

		public void FromXml(string xml) {
			Clear();
			if(!String.IsNullOrEmpty(xml)) {
				var doc=XmlHelper.CreateDocument();
				doc.XmlResolver=null;
				doc.LoadXml(xml);
				// Parsing starts at the document node, so the infos/info path matches the root
				// infos element.
				FromXml(doc);
			}
		}
	}
}
