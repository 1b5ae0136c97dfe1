/*
 * Property-grid provider for test runs that adds no properties of its own and relies on
 * BugTrackerPropertyGridProviderBase, given the module and settings store.
 */
using BugTrackerApi.Common;
using SybeNix.BugTrackerRuntime.Module;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.Localization;
using SybeNix.BugTrackerRuntime.BusinessObjectProperties;

namespace SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider
{
	public class TestRunPropertyGridProvider : BugTrackerPropertyGridProviderBase
	{
		public TestRunPropertyGridProvider(IBugTrackerModuleBase module, IDynamicSettingsProvider settings)
			: base(module, settings)
		{
		}
	}
}
