/*
 * Holds a module together with a text, both fixed at construction and exposed read-only; nothing
 * here uses them beyond returning them through the Module and Text properties.
 */
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider;
using SybeNix.BugTrackerRuntime.Module;

namespace SybeNix.BugTrackerRuntime.BusinessObjectProperties
{
	public class AdvancedSettingsDescription
	{
		private readonly IBugTrackerModuleBase _module;
		private readonly string _text;

		public AdvancedSettingsDescription(IBugTrackerModuleBase module, string text)
		{
			_module = module;
			_text = text;
		}

		public IBugTrackerModuleBase Module
		{
			get { return _module; }
		}

		public string Text
		{
			get { return _text; }
		}
	}
}
