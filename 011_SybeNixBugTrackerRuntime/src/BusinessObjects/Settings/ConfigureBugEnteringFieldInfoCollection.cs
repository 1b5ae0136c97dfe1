/*
 * Holds the list of field entries for a tracker's bug entry form, together with the provider, API,
 * module and setting names passed in at construction. LoadFromXml rebuilds the list from the item
 * elements under a configuration root. SaveToXml writes the list back in the same shape after
 * sorting it. The child-mode flag is kept on the collection and pushed to the entries, both when
 * it changes and when entries are created during loading.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Xml;
using SybeNix.BugTrackerRuntime.BusinessObjectProperties;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider;
using BugTrackerApi.Common;
using SybeNix.BugTrackerRuntime.Module;
using SybeNix.BugTrackerRuntime.Properties;

#endregion

namespace SybeNix.BugTrackerRuntime.BusinessObjects.Settings
{
  public class ConfigureBugEnteringFieldInfoCollection : List<ConfigureBugEnteringFieldInfo>
  {
    #region Private Fields

    private readonly ProjectPropertyGridProvider _projectPropertyGridProvider;
    private readonly BugTrackerApi.Common.BugTrackerApi _bugTrackerApi;
    private readonly IBugTrackerModuleBase _module;
    private readonly string[] _supportedAdvancedSettingNames;
    private bool _isChildMode;

    #endregion

    #region Constructors

    public ConfigureBugEnteringFieldInfoCollection(BugTrackerPropertyGridProviderBase currentProvider,
      ProjectPropertyGridProvider projectPropertyGridProvider, BugTrackerApi.Common.BugTrackerApi bugTrackerApi,
      IBugTrackerModuleBase module, string[] supportedAdvancedSettingNames, bool isChildMode)
    {
      CurrentProvider = currentProvider;
      _projectPropertyGridProvider = projectPropertyGridProvider;
      _bugTrackerApi = bugTrackerApi;
      _module = module;
      _supportedAdvancedSettingNames = supportedAdvancedSettingNames;
      IsChildMode = isChildMode;
    }

    #endregion

    #region Properties

    public override string ToString()
    {
      return Resources.ConfigureBugEnteringFieldInfoCollection_ToString_Configure_bug_entering_form;
    }

    public IBugTrackerModuleBase Module
    {
      get { return _module; }
    }

    public string[] SupportedAdvancedSettingNames
    {
      get { return _supportedAdvancedSettingNames; }
    }

    public BugTrackerApi.Common.BugTrackerApi BugTrackerApi
    {
      get { return _bugTrackerApi; }
    }

    public ProjectPropertyGridProvider ProjectPropertyGridProvider
    {
      get { return _projectPropertyGridProvider; }
    }

    public bool IsChildMode
    {
      get { return _isChildMode; }
      set
      {
        // Only the entries present now are updated; entries added later get the flag from their
        // constructor, as loadFromXml does, or keep their own.
        _isChildMode = value;
        foreach (ConfigureBugEnteringFieldInfo confBugEntery in this)
        {
          confBugEntery.IsChildMode = value;
        }
      }
    }

    public BugTrackerPropertyGridProviderBase CurrentProvider { get; internal set; }

    #endregion

    #region Methods

    /// <summary>
    /// The method that loads the fields
    /// </summary>
    public void LoadFromXml(string rawXml)
    {
      // Clearing first means null, empty or rootless XML leaves an empty collection; malformed XML
      // makes LoadXml throw after the clear.
      Clear();
      if (!String.IsNullOrEmpty(rawXml))
      {
        var doc = new XmlDocument();
        // With no resolver, external DTDs and entities referenced by the text are not fetched.
        doc.XmlResolver = null;
        doc.LoadXml(rawXml);
        XmlNode configurationNode = doc.SelectSingleNode("/configuration");
        if (configurationNode != null)
          loadFromXml(configurationNode);
      }
    }

    public string SaveToXml()
    {
      var doc = new XmlDocument();
      XmlElement configurationNode = doc.CreateElement("configuration");
      doc.AppendChild(configurationNode);

      saveToXml(configurationNode);

      return doc.OuterXml;
    }

    private void loadFromXml(XmlNode configurationNode)
    {
      Clear();

      XmlNodeList nl = configurationNode.SelectNodes("item");
      if (nl != null)
        foreach (XmlNode n in nl)
        {
          var confBugEntery = new ConfigureBugEnteringFieldInfo(IsChildMode);
          confBugEntery.LoadFromXml(n);

          Add(confBugEntery);
        }

      // List.Sort uses the entries' default comparer, so the order of items in the XML is not
      // kept.
      Sort();
    }

    private void saveToXml(XmlNode configurationNode)
    {
      // Sorting here reorders the collection itself, not just the output.
      Sort();

      foreach (ConfigureBugEnteringFieldInfo confBugEntery in this)
      {
        if (configurationNode.OwnerDocument != null)
        {
          XmlElement itemNode = configurationNode.OwnerDocument.CreateElement("item");
          configurationNode.AppendChild(itemNode);

          confBugEntery.SaveToXml(itemNode);
        }
      }
    }

    public ConfigureBugEnteringFieldInfoCollection Clone()
    {
      var newCollection = new ConfigureBugEnteringFieldInfoCollection(CurrentProvider, ProjectPropertyGridProvider,
        BugTrackerApi, Module, SupportedAdvancedSettingNames, IsChildMode);
      // Copies references, not entries: the clone and the source share the same
      // ConfigureBugEnteringFieldInfo objects, so editing one entry shows in both.
      newCollection.CopyFrom(this);

      return newCollection;
    }

    public void CopyFrom(ConfigureBugEnteringFieldInfoCollection source)
    {
      Clear();
      source.ForEach(x => Add(x));
    }

    /// <summary>
    /// Linear scan returning true at the first entry with the given field type; an empty collection
    /// gives false.
    /// </summary>
    public bool ContainsFieldType(FieldType fd)
    {
      foreach (ConfigureBugEnteringFieldInfo confBugEntery in this)
      {
        if (confBugEntery.FieldType == fd)
          return true;
      }

      return false;
    }
    #endregion
  }
}
