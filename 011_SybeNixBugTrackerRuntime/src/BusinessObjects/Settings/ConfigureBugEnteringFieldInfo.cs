/*
 * Holds the settings of one bug-entry field and moves them to and from the attributes and child
 * elements of an XML node. The _isChildMode flag decides how much is stored. In child mode,
 * LoadFromXml and SaveToXml handle only the symbolic name, the default and empty values, the field
 * type and the list values. Otherwise they also handle height, the read-only, visible and required
 * flags, the name and the order position. Instances sort by order position. Clone builds an
 * instance with the same mode and fills it through CopyFrom.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using Ralvenor.VoyagerLibrary.Common;
using ZetaAsync;
using SybeNix.BugTrackerRuntime.BusinessObjectProperties;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.Common.Collections;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider;
using BugTrackerApi.Common;

namespace SybeNix.BugTrackerRuntime.BusinessObjects.Settings
{
	/// <summary>
	/// In the debugger each instance shows as its name, then its symbolic name in parentheses, then
	/// its default value.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("{_name} ({_symbolicName}) = {_defaultValue}")]
	public class ConfigureBugEnteringFieldInfo : IOrderPosition, ICloneable, IComparable, IComparable<ConfigureBugEnteringFieldInfo>
	{
		private FieldType _fieldType = FieldType.String;
		private bool _isChildMode;
		private int _orderPosition;
		/// <summary>
		/// Height of the input in lines; 1 is also the value LoadFromXml passes to
		/// ConvertHelper.ToInt32 for this attribute.
		/// </summary>
		private int _heightInLines = 1;
		private bool _isReadOnly = false;
		private bool _isVisible = true;
		private bool _inputRequired = false;
		private string _defaultValue = null;
		private string _emptyValue = null;
		private string _name = null;
		private string _symbolicName = null;
		private string[] _listValues = null;

		public ConfigureBugEnteringFieldInfo(bool isChildMode)
		{
			_isChildMode = isChildMode;
		}

		public int HeightInLines
		{
			get { return _heightInLines; }
			set { _heightInLines = value; }
		}

		/// <summary>
		/// Reads back the attributes and listValues/item children that SaveToXml writes. Values
		/// outside the current mode keep whatever they held before the call.
		/// </summary>
		public void LoadFromXml(XmlNode itemNode)
		{
			if (!_isChildMode)
			{
				_heightInLines = ConvertHelper.ToInt32(itemNode.Attributes["heightInLines"].InnerText, 1);
				XmlHelper.ReadAttribute(out _isReadOnly, itemNode.Attributes["isReadOnly"], false);
				XmlHelper.ReadAttribute(out _isVisible, itemNode.Attributes["isVisible"], true);
				XmlHelper.ReadAttribute(out _inputRequired, itemNode.Attributes["inputRequired"], false);
				XmlHelper.ReadAttribute(out _name, itemNode.Attributes["name"], String.Empty);
				_orderPosition = ConvertHelper.ToInt32(itemNode.Attributes["orderPosition"].InnerText);
			}
			XmlAttribute fieldTypeAttr = itemNode.Attributes["fieldType"];
			// In child mode the field type is read only when the attribute exists, so a missing
			// one leaves the current value, which starts as String.
			if (!_isChildMode || fieldTypeAttr != null)
			{
				_fieldType = (FieldType)ConvertHelper.ToInt32(fieldTypeAttr.InnerText, 3);
			}
			XmlHelper.ReadAttribute(out _symbolicName, itemNode.Attributes["symbolicName"], String.Empty);
			XmlHelper.ReadAttribute(out _defaultValue, itemNode.Attributes["defaultValue"], String.Empty);
			XmlHelper.ReadAttribute(out _emptyValue, itemNode.Attributes["emptyValue"], String.Empty);
			// Cleared first so a reload never keeps the list from an earlier load.
			_listValues = null;
			XmlNodeList valuesNode = itemNode.SelectNodes("listValues/item");
			if (valuesNode != null)
			{
				List<string> l = new List<string>();
				foreach (XmlNode subNode in valuesNode)
				{
					// Blank items are dropped, and a list with no usable item becomes null rather
					// than an empty array; e.g. items "A", "" and "B" give {"A", "B"}.
					if (!String.IsNullOrEmpty(subNode.InnerText))
					{
						l.Add(subNode.InnerText);
					}
				}
				_listValues = (l.Count > 0) ? l.ToArray() : null;
			}
		}

		/// <summary>
		/// Creates every attribute and element through itemNode.OwnerDocument, so itemNode must
		/// belong to a document.
		/// </summary>
		public void SaveToXml(XmlNode itemNode)
		{
			XmlAttribute attr;
			if (!_isChildMode)
			{
				attr = itemNode.OwnerDocument.CreateAttribute("heightInLines");
				attr.InnerText = _heightInLines.ToString(CultureInfo.InvariantCulture);
				itemNode.Attributes.Append(attr);
				attr = itemNode.OwnerDocument.CreateAttribute("isReadOnly");
				attr.InnerText = _isReadOnly.ToString(CultureInfo.InvariantCulture);
				itemNode.Attributes.Append(attr);
				attr = itemNode.OwnerDocument.CreateAttribute("isVisible");
				attr.InnerText = _isVisible.ToString(CultureInfo.InvariantCulture);
				itemNode.Attributes.Append(attr);
				attr = itemNode.OwnerDocument.CreateAttribute("inputRequired");
				attr.InnerText = _inputRequired.ToString(CultureInfo.InvariantCulture);
				itemNode.Attributes.Append(attr);
				attr = itemNode.OwnerDocument.CreateAttribute("name");
				attr.InnerText = _name;
				itemNode.Attributes.Append(attr);
				attr = itemNode.OwnerDocument.CreateAttribute("orderPosition");
				attr.InnerText = _orderPosition.ToString(CultureInfo.InvariantCulture);
				itemNode.Attributes.Append(attr);
			}
			attr = itemNode.OwnerDocument.CreateAttribute("symbolicName");
			attr.InnerText = _symbolicName;
			itemNode.Attributes.Append(attr);
			attr = itemNode.OwnerDocument.CreateAttribute("defaultValue");
			attr.InnerText = _defaultValue;
			itemNode.Attributes.Append(attr);
			attr = itemNode.OwnerDocument.CreateAttribute("emptyValue");
			attr.InnerText = _emptyValue;
			itemNode.Attributes.Append(attr);
			attr = itemNode.OwnerDocument.CreateAttribute("fieldType");
			// The field type is written as its integer value in invariant culture, and LoadFromXml
			// casts that integer back to the enum.
			attr.InnerText = ((int)_fieldType).ToString(CultureInfo.InvariantCulture);
			itemNode.Attributes.Append(attr);
			// A null or empty list writes no listValues element, and LoadFromXml turns that
			// missing element back into null.
			if (_listValues != null && _listValues.Length > 0)
			{
				XmlElement valuesNode = itemNode.OwnerDocument.CreateElement("listValues");
				itemNode.AppendChild(valuesNode);
				foreach (string v in _listValues)
				{
					XmlElement itemNode2 = itemNode.OwnerDocument.CreateElement("item");
					valuesNode.AppendChild(itemNode2);
					itemNode2.InnerText = v;
				}
			}
		}

		#region Implementation of IOrderPosition

		/// <summary>
		/// Left empty; the position lives in _orderPosition and is saved as the orderPosition
		/// attribute.
		/// </summary>
		void IOrderPosition.StoreOrderPosition(OrderPositionStoreInformation storeInformation)
		{
		}

		public int OrderPosition
		{
			get { return _orderPosition; }
			set { _orderPosition = value; }
		}

		#endregion

		public bool IsReadOnly
		{
			get { return _isReadOnly; }
			set { _isReadOnly = value; }
		}

		public bool IsVisible
		{
			get { return _isVisible; }
			set { _isVisible = value; }
		}

		public bool InputRequired
		{
			get { return _inputRequired; }
			set { _inputRequired = value; }
		}

		public string DefaultValue
		{
			get { return _defaultValue; }
			set { _defaultValue = value; }
		}

		/// <summary>
		/// The value that counts as not filled in for a required field (e.g. a "please choose"
		/// list entry).
		/// </summary>
		public string EmptyValue
		{
			get { return _emptyValue; }
			set { _emptyValue = value; }
		}

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public string SymbolicName
		{
			get { return _symbolicName; }
			set { _symbolicName = value; }
		}

		public string FieldTypeName
		{
			get { return StringHelper.GetEnumDescription(FieldType); }
		}

		public FieldType FieldType
		{
			get { return _fieldType; }
			set { _fieldType = value; }
		}

		public string[] ListValues
		{
			get { return _listValues; }
			set { _listValues = value; }
		}

		/// <summary>
		/// Splits each raw entry with BugTrackerHelper.SplitValue into a key and value pair. A null
		/// list gives an empty array, not null.
		/// </summary>
		public Pair<string, string>[] ListValuesClean
		{
			get
			{
				List<Pair<string, string>> l = new List<Pair<string, string>>();
				if (_listValues != null)
				{
					foreach (string k in _listValues)
					{
						BugTrackerHelper.SplitPair sp = BugTrackerHelper.SplitValue(k);
						l.Add(new Pair<string, string>(sp.Key, sp.Value));
					}
				}
				return l.ToArray();
			}
		}

		public bool IsChildMode
		{
			get { return _isChildMode; }
			set { _isChildMode = value; }
		}

		#region CopyFrom, Clone, CompareTo

		/// <summary>
		/// Copies every field except _isChildMode, so the target keeps its own mode. The list goes
		/// into a new array, so replacing items on one instance leaves the other unchanged.
		/// </summary>
		public void CopyFrom(ConfigureBugEnteringFieldInfo source)
		{
			ConfigureBugEnteringFieldInfo s = source;
			_name = s._name;
			_orderPosition = s._orderPosition;
			_heightInLines = s._heightInLines;
			_isReadOnly = s._isReadOnly;
			_isVisible = s._isVisible;
			_inputRequired = s._inputRequired;
			_defaultValue = s._defaultValue;
			_emptyValue = s._emptyValue;
			_fieldType = s._fieldType;
			_listValues = (s._listValues == null) ? null : new List<string>(s._listValues).ToArray();
			_symbolicName = s._symbolicName;
		}

		public object Clone()
		{
			// The mode goes to the constructor because CopyFrom does not copy it.
			var result = new ConfigureBugEnteringFieldInfo(_isChildMode);
			result.CopyFrom(this);
			return result;
		}

		/// <summary>
		/// Orders by _orderPosition alone, so fields with equal positions compare as 0; e.g.
		/// positions 2 and 5 give a negative result.
		/// </summary>
		public int CompareTo(ConfigureBugEnteringFieldInfo other)
		{
			return _orderPosition.CompareTo(other._orderPosition);
		}

		public int CompareTo(object obj)
		{
			// An argument of any other type makes the cast throw InvalidCastException.
			return CompareTo((ConfigureBugEnteringFieldInfo)obj);
		}

		#endregion
	}
}
