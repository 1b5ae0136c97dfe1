/*
 * Resolves bug tracker settings for an element by walking its chain of dynamic settings providers
 * from the element up through its parents. Read methods pull one raw value from a single level.
 * Lookup methods pass them to iterateDynamicSettings, which calls a callback for each level until
 * it returns false. Scalar values stop at the first level that sets them, while advanced settings
 * and bug entering field infos are merged across all levels, with nearer levels winning. Advanced
 * settings are stored as one delimited string, converted by DeserializeDictionary and
 * SerializeDictionary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.BugTrackerRuntime.Module;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.Helper;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;

namespace SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider
{
	/// <summary>
	/// Common base class providing uniform way of accessing bug tracker ProjectID and UserName.
	/// 
	/// The property grid providers are in fact both the editor and the holder of the settings.
	/// </summary>
	public abstract class BugTrackerPropertyGridProviderBase
	{
		/// <summary>
		/// Keys into each level's DynamicSettings. The Read methods here use the project ID, user
		/// name, password, advanced settings and field info keys; the others are left to
		/// subclasses.
		/// </summary>
		protected const string SettingsKeyAdvancedSettings = "BugTracker-AdvancedSettings";
		protected const string SettingsKeyBugEnteringFieldInfos = "BugTracker-BugEnteringFieldInfos";
		protected const string SettingsKeyProjectID = "BugTracker-ProjectID";
        protected const string SettingsKeyBugID = "BugTracker-BugID";
        protected const string SettingsKeyNoteID = "BugTracker-NoteID";
		
		protected const string SettingsKeyPassword = "BugTracker-Password";
		protected const string SettingsKeyUserName = "BugTracker-UserName";
		protected const string SettingsKeyAuthorPassword = "BugTracker-AuthorPassword";
		protected const string SettingsKeyAuthorUserName = "BugTracker-AuthorUserName";
		protected const string SettingsKeyUseUserLoginNameAsAuthorName = "BugTracker-UseUserLoginNameAsAuthorName";
		protected const string SettingsKeyUseUserLoginNameAsUserName = "BugTracker-UseUserLoginNameAsUserName";

		private readonly IBugTrackerModuleBase _module;
		private readonly IDynamicSettingsProvider _settings;

		protected BugTrackerPropertyGridProviderBase(IBugTrackerModuleBase module, IDynamicSettingsProvider settings)
		{
			_module = module;
			_settings = settings;
		}

		/// <summary>
		/// Hidden from the property grid, from designer serialization and from editor completion,
		/// so the grid shows only settings.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public IBugTrackerModuleBase Module
		{
			get { return _module; }
		}

		protected IDynamicSettingsProvider Settings
		{
			get { return _settings; }
		}

		/// <summary>
		/// The settings of the project this element belongs to, as the module gives them.
		/// </summary>
		public ProjectPropertyGridProvider GetProjectPropertyGridProvider()
		{
			// Asks the module for the provider of the root settings level; the cast throws
			// InvalidCastException if the module returns any other provider type.
			return (ProjectPropertyGridProvider)_module.GetPropertyGridProvider(_settings.RootSettingsProvider);
		}

	    protected static int ReadBugTrackerProjectID(IDynamicSettingsProvider settings)
		{
			return ConvertHelper.ToInt32(settings.DynamicSettings[SettingsKeyProjectID]);
		}

	    protected static string ReadBugTrackerUserName(IDynamicSettingsProvider settings)
		{
			return ConvertHelper.ToString(settings.DynamicSettings[SettingsKeyUserName]);
		}

	    protected static string ReadBugTrackerPassword(IDynamicSettingsProvider settings)
		{
			// The stored value is decrypted here, so callers of LookupBugTrackerPassword get the
			// decrypted form.
			return PasswordHelper.SafeDecryptPassword(
				ConvertHelper.ToString(settings.DynamicSettings[SettingsKeyPassword]));
		}

		protected static Dictionary<string, string> ReadBugTrackerAdvancedSettings(IDynamicSettingsProvider settings)
		{
			return DeserializeDictionary(settings.DynamicSettings[SettingsKeyAdvancedSettings] as string);
		}

		protected static ConfigureBugEnteringFieldInfoCollection ReadBugEnteringChildFieldInfos(
			IDynamicSettingsProvider settings)
		{
			// A stored value that is not a string becomes null before LoadFromXml; the collection
			// is built fresh on each read.
			object read = settings.DynamicSettings[SettingsKeyBugEnteringFieldInfos];
			var ret = new
				ConfigureBugEnteringFieldInfoCollection(null, null, null, null, null, true);
			ret.LoadFromXml(read as string);
			return ret;
		}

		/// <summary>
		/// Callback for one settings level: true moves on to the next level, false ends the whole
		/// walk.
		/// </summary>
		private delegate bool IterateDynamicSettingsDelegate(IDynamicSettingsProvider settings);

		public int LookupBugTrackerProjectID()
		{
			int ret = 0;
			iterateDynamicSettings(delegate(IDynamicSettingsProvider settings)
			                       	{
			                       		ret = ReadBugTrackerProjectID(settings);
			                       		// Example: the result item has 0 and its parent has 12, so
			                       		// the walk stops at the parent and returns 12. If no level
			                       		// is positive, the root's value is returned.
			                       		return (ret <= 0); // take next higher level if none set
			                       	});
			return ret;
		}

		internal virtual string LookupBugTrackerUserName()
		{
			string ret = null;
			iterateDynamicSettings(delegate(IDynamicSettingsProvider settings)
			                       	{
			                       		ret = ReadBugTrackerUserName(settings);
			                       		// The first level with a non-empty user name wins; if none
			                       		// has one, the root's empty or null value is returned.
			                       		return string.IsNullOrEmpty(ret) ? true : false;
			                       		// take next higher level if none set
			                       	});
			return ret;
		}

		internal virtual string LookupBugTrackerPassword()
		{
			string ret = null;
			iterateDynamicSettings(delegate(IDynamicSettingsProvider settings)
			                       	{
			                       		ret = ReadBugTrackerPassword(settings);
			                       		return string.IsNullOrEmpty(ret) ? true : false;
			                       		// take next higher level if none set
			                       	});
			return ret;
		}

		public Dictionary<string, string> LookupBugTrackerAdvancedSettings()
		{
			var ret = new Dictionary<string, string>();
			iterateDynamicSettings(
				delegate(IDynamicSettingsProvider settings)
					{
						// MergeAdvancedSettings only adds keys not yet present, and the walk goes
						// nearest level first, so nearer levels override. Example: child {A:1} and
						// parent {A:2,B:3} give {A:1,B:3}.
						ret = MergeAdvancedSettings(ret, ReadBugTrackerAdvancedSettings(settings));
						return true; // merge all levels
					});
			return ret;
		}

		public ConfigureBugEnteringFieldInfoCollection LookupBugEnteringFieldInfos()
		{
		    var wrapper = new ProjectPropertyGridProvider(Module, this.Settings.RootSettingsProvider);
			ConfigureBugEnteringFieldInfoCollection ret = wrapper.BugEnteringFieldInfos; // take the default infos from the project
            // remove default values
		    ret.ForEach(x => { x.DefaultValue = null; x.ListValues = new string[0]; });
            
			// The project's field list defines which fields exist. After its defaults and list
			// values are cleared, each level can only fill fields that are still empty, so the
			// nearest level that sets a field's default or list values decides it.
			iterateDynamicSettings(delegate(IDynamicSettingsProvider settings)
			                       	{
			                       		ret = MergeBugEnteringFieldInfos(
			                       			ret, ReadBugEnteringChildFieldInfos(settings));
			                       		return true; // merge all levels
			                       	});

			ret.CurrentProvider = this; // set this provider (not the project wrapper, not any child provider) as current provider!
			return ret;
		}

		private void iterateDynamicSettings(IterateDynamicSettingsDelegate func)
		{
			IDynamicSettingsProvider settings = _settings;
		    IDynamicSettingsProvider settingsTestUnit = null;
			while (settings != null)
			{
			    // Once settingsTestUnit is set, later planned test case levels are not expanded,
			    // so a found test unit is walked at most once. If the chain yields no test unit,
			    // the check repeats on each higher level.
			    if (settingsTestUnit == null && settings is PlannedTestCaseResultItem)
			    {
                    // if a planed test case is given as settings provider:
                    // additionally dig into the current test unit (which might have different settings)
                    var ptcri = (PlannedTestCaseResultItem) settings;
                    PlannedTestCase ptc = ptcri.PlannedTestCase;
                    TestCase tc = ptc == null ? null : ptc.TestCase;
                    TestUnit tu = tc == null ? null : tc.TestUnit;
                    settingsTestUnit = tu;

                    // The test unit and all of its parents are visited before the result item
                    // itself; a false from the callback here ends the whole walk, not just this
                    // inner loop.
                    if (settingsTestUnit != null)
                    {
                        IDynamicSettingsProvider settingsTestUnitTemp = settingsTestUnit;
                        while (settingsTestUnitTemp != null)
                        {
                            if (!func(settingsTestUnitTemp))
                            {
                                // end loop?
                                return;
                            }
                            settingsTestUnitTemp = settingsTestUnitTemp.ParentDynamicSettingsProvider;
                        }
                    }
			    }

				if (!func(settings))
				{
					// end loop?
					break;
				}
				// The walk ends when a level has no parent.
				settings = settings.ParentDynamicSettingsProvider;
			}
		}

		internal static ConfigureBugEnteringFieldInfoCollection MergeBugEnteringFieldInfos(
			ConfigureBugEnteringFieldInfoCollection current, ConfigureBugEnteringFieldInfoCollection add)
		{
			// Both collections must be in the expected modes. The mode of add is only checked when
			// it has entries, so a null or empty add returns current unchanged.
			if (current.IsChildMode)
				throw new ArgumentOutOfRangeException("current",
				                                      "Can only add to bug entering field infos that are in non-child mode.");
			ConfigureBugEnteringFieldInfoCollection ret = current;
			if (add != null && add.Count > 0)
			{
				if (!add.IsChildMode)
					throw new ArgumentOutOfRangeException("add",
					                                      "Can only add bug entering field infos that are in child mode.");
				// Fields are matched by SymbolicName, and current's items are changed in place;
				// the same instance is returned, not a copy.
				foreach (ConfigureBugEnteringFieldInfo infoCurrent in current)
				{
					foreach (ConfigureBugEnteringFieldInfo infoAdd in add)
					{
						if (infoAdd.SymbolicName == infoCurrent.SymbolicName)
						{
							if (string.IsNullOrEmpty(infoCurrent.DefaultValue) && !string.IsNullOrEmpty(infoAdd.DefaultValue))
							{
								infoCurrent.DefaultValue = infoAdd.DefaultValue;
							}
							// A null list is always replaced, even by a null from add. An empty
							// list only takes a non-empty one, so a list set by a nearer level
							// stays.
							if (infoCurrent.ListValues == null || (infoCurrent.ListValues.Length <= 0 &&
							    infoAdd.ListValues != null && infoAdd.ListValues.Length > 0))
							{
								infoCurrent.ListValues = infoAdd.ListValues;
							}
						}
					}
				}
			}
			return ret;
		}

		internal static Dictionary<string, string> MergeAdvancedSettings(IDictionary<string, string> current,
		                                                                 Dictionary<string, string> add)
		{
			// Copies current so the caller's dictionary is left unchanged; keys already present
			// keep their value.
			var ret = new Dictionary<string, string>(current);
			if (add != null && add.Count > 0)
			{
				foreach (string key in add.Keys)
				{
					if (!ret.ContainsKey(key))
					{
						ret.Add(key, add[key]);
					}
				}
			}
			return ret;
		}

		internal static Dictionary<string, string> DeserializeDictionary(string raw)
		{
			var ret = new Dictionary<string, string>();
			if (!string.IsNullOrEmpty(raw) && raw.Trim().Length > 0)
			{
				// The format is key..entrysep..value, with pairs joined by --pairsep--. Example:
				// "a..entrysep..1--pairsep--b" gives {a:"1", b:""}.
				string[] entries = raw.Split(new[] {"--pairsep--"}, StringSplitOptions.RemoveEmptyEntries);
				foreach (string entry in entries)
				{
					string[] pair = entry.Split(new[] {"..entrysep.."}, StringSplitOptions.RemoveEmptyEntries);
					// Empty parts are dropped, so "a..entrysep.." has one part and gets an empty
					// value. Entries with three or more parts are skipped, and a repeated key
					// keeps its last value.
					switch (pair.Length)
					{
						case 1:
							ret[pair[0].Trim()] = string.Empty;
							break;
						case 2:
							ret[pair[0].Trim()] = pair[1].Trim();
							break;
						default:
							continue;
					}
				}
			}
			return ret;
		}

		internal static string SerializeDictionary(Dictionary<string, string> raw)
		{
			var ret = new StringBuilder();
			if (raw != null && raw.Count > 0)
			{
				foreach (string key in raw.Keys)
				{
					if (ret.Length > 0)
						ret.Append("--pairsep--");
					// Writes the format DeserializeDictionary reads. Keys and values are written
					// as they are, and reading trims them. A null or empty dictionary gives an
					// empty string.
					ret.Append(string.Format("{0}..entrysep..{1}", key, raw[key]));
				}
			}
			return ret.ToString();
		}
	}
}
