/*
 * Holds the objects a property grid needs to edit a bug tracker's advanced settings. The project
 * grid provider, the tracker API, the module and the supported setting names are all fixed at
 * construction, and a replaceable dictionary holds the setting values. Its text form reports how
 * many settings that dictionary holds.
 */
#region Using directives

using System.Collections.Generic;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider;
using BugTrackerApi.Common;
using SybeNix.BugTrackerRuntime.Module;
using SybeNix.BugTrackerRuntime.Properties;

#endregion

namespace SybeNix.BugTrackerRuntime.BusinessObjectProperties
{
  public class AdvancedSettingsInformation
  {
    private readonly ProjectPropertyGridProvider _projectPropertyGridProvider;
    private readonly BugTrackerApi.Common.BugTrackerApi _bugTrackerApi;
    private readonly IBugTrackerModuleBase _module;
    private readonly string[] _supportedAdvancedSettingNames;

    public AdvancedSettingsInformation(ProjectPropertyGridProvider projectPropertyGridProvider,
      BugTrackerApi.Common.BugTrackerApi bugTrackerApi, IBugTrackerModuleBase module, string[] supportedAdvancedSettingNames)
    {
      _projectPropertyGridProvider = projectPropertyGridProvider;
      _bugTrackerApi = bugTrackerApi;
      _module = module;
      _supportedAdvancedSettingNames = supportedAdvancedSettingNames;
    }

    public BugTrackerApi.Common.BugTrackerApi BugTrackerApi
    {
      get { return _bugTrackerApi; }
    }

    public ProjectPropertyGridProvider ProjectPropertyGridProvider
    {
      get { return _projectPropertyGridProvider; }
    }

    /// <summary>
    /// Exactly one setting selects the singular resource text. Any other count, including zero or a
    /// null dictionary (shown as 0), is formatted into the plural text, so three settings give the
    /// format string filled with 3.
    /// </summary>
    public override string ToString()
    {
      return AdvancedSettings != null && AdvancedSettings.Count > 0 && AdvancedSettings.Count <= 1
               ? Resources.AdvancedSettingsInformation_ToString_Advanced_settings2
               : string.Format(Resources.AdvancedSettingsInformation_ToString_Advanced_settings,
                 AdvancedSettings == null ? 0 : AdvancedSettings.Count);
    }

    /// <summary>
    /// Name-to-value map; it may be null, which ToString treats as empty.
    /// </summary>
    public Dictionary<string, string> AdvancedSettings { get; set; }

    public IBugTrackerModuleBase Module
    {
      get { return _module; }
    }

    public string[] SupportedAdvancedSettingNames
    {
      get { return _supportedAdvancedSettingNames; }
    }
  }
}
