/*
 * Connects the shared bug-tracker module base to this application. The constructor gives the base
 * a function that returns the current web service proxy, plus an action runner. The runner
 * executes each action through ProxyProtect, with the currently active form as the owner window
 * for progress display. The module also reports which objects are configurable and opens the
 * connection settings dialog, clearing the memory cache afterwards. It picks the property grid
 * provider that matches the runtime type of a settings object.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Web.Services.Protocols;

using DevExpress.XtraEditors;

using SybeNix.Main.AppHost;
using SybeNix.Main.BugTracker.Settings;
using SybeNix.Main.WebAccess;

using SybeNix.BugTrackerRuntime.Module;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

namespace SybeNix.Main.Modules {
using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;


    public class BugTrackerModule : BugTrackerModuleBase, IBugTrackerModule {
        public BugTrackerModule(Project project)
            : base(() => WebServiceManager.Current.WebProxy, a => {
                // Get current active window to show progress.
                var currentForm = MainHost.GetIntelligentActiveForm();

                // The null is cast to HttpWebClientProtocol to select that overload of
                // DoProxyProtect. The wrapped lambda only runs the action passed in by the base
                // class.
                ProxyProtect.DoProxyProtect((HttpWebClientProtocol)null, currentForm, () => { a(); return; });
            }, project) { }

        /// <summary>
        /// Is configurable?
        /// </summary>
        /// <param name="scopeElement">Probably a project.</param>
        /// <returns>True if some settings are attached.</returns>
        public bool IsConfigurable(object scopeElement) {
            // This is purely a type test. An object that implements IDynamicSettingsProvider
            // counts as configurable even if it holds no settings.
            return scopeElement is IDynamicSettingsProvider;
        }

        /// <summary>
        /// Opens up the settings dialog for the sp.
        /// </summary>
        /// <param name="owner">Parent window for the settings dialog.</param>
        /// <param name="sp">The settings.</param>
        public void Configure(IWin32Window owner, IDynamicSettingsProvider sp) {
            using (var dialog = new BugTrackerConnectConfigurationForm()) {
                dialog.Initialize(this, sp);

                dialog.ShowDialog(owner);

                // The cache is invalidated once the dialog closes, whatever result it was closed
                // with, so later reads reload the possibly changed settings.
                MainHost.Current.MemCacheManager.InvalidateData();
            }
        }

        /// <summary>
        /// Returns the property grid for the settings provider object <code>settings</code>.
        /// </summary>
        /// <param name="settings">Must be a valid instance, not null.</param>
        /// <returns>Returns a <code>BugTrackerPropertyGridProviderBase</code> appropriate for the type of <code>settings</code>; throws for an unknown type.</returns>
        public override BugTrackerPropertyGridProviderBase GetPropertyGridProvider(IDynamicSettingsProvider settings) {
            // Checking null first matters because every "is" test below is false for null. The
            // final throw would then fail on settings.GetType() with a NullReferenceException
            // instead of this exception.
            if (settings == null) {
                throw new ArgumentNullException("settings");
            }

            // The tests run top to bottom and the first matching type wins. A subclass of a listed
            // type receives the provider of whichever listed base type it matches first.
            if (settings is Project) {
                return new BugTracker.Settings.PropertyGridProviderWrapper.ProjectPropertyGridProvider(this, settings);
            }

            if (settings is TestContainer) {
                return new BugTracker.Settings.PropertyGridProviderWrapper.TestContainerPropertyGridProvider(this, settings);
            }

            if (settings is TestPlan) {
                return new BugTracker.Settings.PropertyGridProviderWrapper.TestPlanPropertyGridProvider(this, settings);
            }

            if (settings is PlannedTestCaseResultItem) {
                return new BugTracker.Settings.PropertyGridProviderWrapper.PlannedTestCaseResultItemPropertyGridProvider(this, settings);
            }

            if (settings is TestResult) {
                return new BugTracker.Settings.PropertyGridProviderWrapper.TestResultPropertyGridProvider(this, settings);
            }

            if (settings is TestRun) {
                return new BugTracker.Settings.PropertyGridProviderWrapper.TestRunPropertyGridProvider(this, settings);
            }

            if (settings is User) {
                return new BugTracker.Settings.PropertyGridProviderWrapper.UserPropertyGridProvider(this, settings);
            }

            if (settings is TestUnit) {
                return new BugTracker.Settings.PropertyGridProviderWrapper.TestUnitPropertyGridProvider(this, settings);
            }

            if (settings is TestCase) {
                return new TestCasePropertyGridProvider(this, settings);
            }

            if (settings is ReqChapter) {
                return new ReqChapterPropertyGridProvider(this, settings);
            }

            // The exception's actual value is the object's runtime type. That makes the
            // unsupported type visible both in the message and in ActualValue.
            throw new ArgumentOutOfRangeException("settings", settings.GetType(), string.Format("GetPropertyGridProvider: Parameter settings is unknown type '{0}'.", settings.GetType()));
        }
    }
}
