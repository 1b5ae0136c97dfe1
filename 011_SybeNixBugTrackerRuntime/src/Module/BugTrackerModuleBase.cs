/*
 * Connects objects of a project, such as test cases, test results and result items, to an external
 * bug tracker through the BugTrackerApi library. Settings come from property grid providers for
 * the project, the current user and the object, and pass through the host's placeholder expansion
 * before an API instance is built. Filing goes through GetBugTrackerApiInstance, then a call
 * wrapped in RunRemoteAction, and a new issue is then stored as a local BugTrackerItem. URL
 * helpers read templates from the current project and fill in project or issue IDs. The proxy
 * delegate is called anew each time WebProxy is read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using BugTrackerApi.Common;
using SybeNix.BugTrackerRuntime.BusinessLogic;
using SybeNix.BugTrackerRuntime.BusinessObjectProperties;
using SybeNix.BugTrackerRuntime.BusinessObjects;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider;
using SybeNix.BugTrackerRuntime.Properties;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Attachments;
using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
using SybeNix.Runtime.Code.BusinessLogic.Chaining;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.Runtime.Code.Helper;
using Ralvenor.VoyagerLibrary.Logging;

namespace SybeNix.BugTrackerRuntime.Module
{
	public abstract class BugTrackerModuleBase : SybeNix.Runtime.Code.BusinessLogic.BugTracker.BugTrackerModuleBase, IBugTrackerModuleBase
	{
		/// <summary>
		/// Created once per module for the project given to the constructor; it creates local items
		/// and finds those linked to an object.
		/// </summary>
		public BugTrackerItemManager BugTrackerItemManager { get; private set; }

		/// <summary>
		/// Invoked on every read of WebProxy, so each API instance gets the proxy the delegate
		/// returns at that moment.
		/// </summary>
		private readonly Func<IWebProxy> _webProxy;
		private readonly Action<Action> _remoteActionRunner;

		#region CTOR

		/// <summary>
		/// webProxy gives the proxy for each tracker call; remoteActionRunner runs each call (the
		/// host wraps it to ask for proxy credentials and to retry).
		/// </summary>
		protected BugTrackerModuleBase(Func<IWebProxy> webProxy, Action<Action> remoteActionRunner, Project project)
		{
			_webProxy = webProxy;
			_remoteActionRunner = remoteActionRunner;
			BugTrackerItemManager = new BugTrackerItemManager(project);
		}

		public IWebProxy WebProxy => _webProxy();

		/// <summary>
		/// The runner takes a plain Action, so a result must be captured by the lambda itself, as
		/// DoAddBugTrackerItem does with issueResult.
		/// </summary>
		public void RunRemoteAction(Action action)
		{
			_remoteActionRunner(action);
		}

		#endregion

        #region public virtual BugTrackerPropertyGridProviderBase GetPropertyGridProvider(IDynamicSettingsProvider settings)

		/// <summary>
		/// Picks the provider by the runtime type of settings, testing Project first and TestUnit
		/// last; the first match wins, so an object of several of these types gets the earliest.
		/// Any other type throws a plain Exception that names the type.
		/// </summary>
		public virtual BugTrackerPropertyGridProviderBase GetPropertyGridProvider(IDynamicSettingsProvider settings)
		{
			if (settings == null)
				throw new ArgumentNullException("settings");

		    #region Projekt

		    if (settings is Project)
			{
				return new ProjectPropertyGridProvider(this, settings);
			}
            #endregion

            #region TestContainer

			else if (settings is TestContainer)
			{
				return new TestContainerPropertyGridProvider(this, settings);
			}
			#endregion

            #region TestPlan

			else if (settings is TestPlan)
			{
				return new TestPlanPropertyGridProvider(this, settings);
			}
			#endregion

            #region PlannedTestCaseResultItem

			else if (settings is PlannedTestCaseResultItem)
			{
				return new PlannedTestCaseResultItemPropertyGridProvider(this, settings);
			}
			#endregion

            #region TestResult

			else if (settings is TestResult)
			{
				return new TestResultPropertyGridProvider(this, settings);
			}
			#endregion

            #region TestRun

			else if (settings is TestRun)
			{
				return new TestRunPropertyGridProvider(this, settings);
			}
			#endregion

			#region User

			else if (settings is User)
			{
				return new UserPropertyGridProvider(this, settings);
			}
			#endregion

			#region TestUnit

			else if (settings is TestUnit)
			{
				return new TestUnitPropertyGridProvider(this, settings);
			}
			#endregion

			throw new Exception(string.Format("[BugTrackerModule] Check parameter 'settings' (of type '{0}').", settings.GetType()));
		}
		#endregion

        #region public void ExtractInformation(IBugTrackerAware bugTrackerAware, out string summary, out string description, out AttachmentCollection attachments)

		/// <summary>
		/// Collects what is filed as a new issue: the title (for a result, its planned test case's)
		/// as summary and the description without HTML tags or entities, trimmed. Attachments are
		/// never null; an empty collection stands in for none.
		/// </summary>
		public void ExtractInformation(IBugTrackerAware bugTrackerAware, out string summary, out string description, out AttachmentCollection attachments)
		{
			// For a result item the summary is its planned test case's title; any other object
			// must be an IChainElement or the cast throws.
			var ptcri = bugTrackerAware as PlannedTestCaseResultItem;
			summary = ptcri != null ? ptcri.PlannedTestCase.TitleIntelligent : ((IChainElement)bugTrackerAware).ChainItemName;

			// The HTML is the Description of the first matching type; an object of none of these
			// types gives null.
			string html = ptcri != null ? ptcri.Description
				: bugTrackerAware is TestCase tc ? tc.Description
				: bugTrackerAware is PlannedTestCase ptc ? ptc.Description
				: (bugTrackerAware as ReqObjectBase)?.Description;
			description = SybeNixHtmlHelper.CleanupHtmlEntities(SybeNixHtmlHelper.StripHtmlTags(html));

			// Trimming comes after stripping, so whitespace left at either end where tags were
			// removed is dropped too.
			if (!string.IsNullOrEmpty(description))
			{
				description = description.Trim();
			}

			AttachmentCollection attachmentsResult = ptcri != null ? ptcri.Attachments : (bugTrackerAware as IAttachmentAware)?.Attachments;

			// A non-empty collection is handed out as the same instance the property returned, not
			// a copy.
			if (attachmentsResult != null && attachmentsResult.Count > 0)
			{
				attachments = attachmentsResult;
			}
			else
			{
				attachments = new AttachmentCollection();
			}
		}
		#endregion

        #region public void DoAddBugTrackerItem(IBugTrackerAware bugTrackerAware, string summary, string description, AttachmentCollection attachments, Dictionary<string, string> advancedSettings)

		/// <summary>
		/// Files a new issue and then stores a local BugTrackerItem linking its IDs to the object.
		/// If AddIssue throws, nothing is stored locally.
		/// </summary>
		public void DoAddBugTrackerItem(IBugTrackerAware bugTrackerAware, string summary, string description, AttachmentCollection attachments, Dictionary<string, string> advancedSettings)
		{
			BugTrackerApi.Common.BugTrackerApi bt;
			PlannedTestCaseResultItemPropertyGridProvider rtchProvider;
			Dictionary<string, string> ads;
			// Builds the API with the caller's advanced settings, or the object's when null;
			// rtchProvider is reused below for the tracker project ID.
			GetBugTrackerApiInstance(this, bugTrackerAware, advancedSettings, WebProxy, out bt, out rtchProvider, out ads);

			// The issue and the API settings both get the merged and expanded copy.
			IssueInformation newIssueInformation = new IssueInformation
			{
				ProjectID = rtchProvider.LookupBugTrackerProjectID()
                ,Summary = summary
				,Description = description
				,AdvancedSettings = ads
                ,Attachments = getAttachments(attachments)
			};

			IssueResult issueResult = null;
			// issueResult is only set once the runner has invoked the action; the lines below read
			// it afterwards.
			RunRemoteAction(() => issueResult = bt.AddIssue(newIssueInformation));

			// The local record keeps both the numeric and the alternative ID, so GetBugTicketUrl
			// can prefer the alternative one when building links.
			BugTrackerItem bugTrackerItem = BugTrackerItemManager.CreateNewBugTrackerItem();
			bugTrackerItem.IssueID = issueResult.IssueID;
			bugTrackerItem.AlternativeIssueID = issueResult.AlternativeIssueID;
			bugTrackerItem.OwnerObject = bugTrackerAware;
            // The creator comes from the host's current project, not from bugTrackerAware.Project.
            bugTrackerItem.UserSamNameCreated = Host.Current.CurrentProject.Settings.CurrentUserSamName;
			bugTrackerItem.Store();
		}

		/// <summary>
		/// Gathers settings for one object. Advanced settings come from the caller or else the
		/// object, for a result item merged with its test result's settings, and are expanded
		/// before use. User-level credentials win over the object's; author credentials come only
		/// from the user.
		/// </summary>
		internal static void GetBugTrackerApiInstance(BugTrackerModuleBase bugTrackerModuleBase, IBugTrackerAware bugTrackerAware, Dictionary<string, string> advancedSettings, IWebProxy proxy, out BugTrackerApi.Common.BugTrackerApi bt, out PlannedTestCaseResultItemPropertyGridProvider rtchProvider, out Dictionary<string, string> ads)
        {
            // Built for the object itself whatever its type; callers later ask this provider for
            // the tracker project ID.
            rtchProvider = new PlannedTestCaseResultItemPropertyGridProvider(bugTrackerModuleBase, bugTrackerAware);
            ProjectPropertyGridProvider projectConfigProvider = new ProjectPropertyGridProvider(bugTrackerModuleBase, bugTrackerAware.Project);
            UserPropertyGridProvider userProvider = new UserPropertyGridProvider(bugTrackerModuleBase, bugTrackerAware.Project.Settings.CurrentUser);

            // A caller-supplied dictionary replaces the object's lookup entirely; the two are not
            // merged.
            Dictionary<string, string> bugTrackerAdvancedSettings = advancedSettings ?? rtchProvider.LookupBugTrackerAdvancedSettings();

            // Only result items carry a test result; for every other object the settings pass on
            // unmerged.
            var testResult = (bugTrackerAware as PlannedTestCaseResultItem)?.TestResult;
            if (testResult != null)
            {
                TestResultPropertyGridProvider trProvider = new TestResultPropertyGridProvider(bugTrackerModuleBase, testResult);
                // The test result's settings are passed first and the object's second; which side
                // wins on a shared key is decided by MergeAdvancedSettings.
                bugTrackerAdvancedSettings = BugTrackerPropertyGridProviderBase.MergeAdvancedSettings(trProvider.BugTrackerAdvancedSettings.AdvancedSettings, bugTrackerAdvancedSettings);
            }

            // Zunächst Platzhalter ersetzen:
            ads = ExpandPlaceHolders(bugTrackerAdvancedSettings);

			// Example: if the user has no tracker user name (null), the object's is used; an empty
			// string from the user is not null and still wins over the object's.
			string btUserName = ExpandPlaceHolders(userProvider.LookupBugTrackerUserName() ?? rtchProvider.LookupBugTrackerUserName());
			string btPassword = ExpandPlaceHolders(userProvider.LookupBugTrackerPassword() ?? rtchProvider.LookupBugTrackerPassword());
			string btAuthorUserName = ExpandPlaceHolders(userProvider.LookupBugTrackerAuthorUserName());
			string btAuthorPassword = ExpandPlaceHolders(userProvider.LookupBugTrackerAuthorPassword());
			
			// Unlike getGeneralBugTrackerApi, this instance carries the expanded advanced
			// settings; the tracker project ID is not part of the settings and is looked up
			// separately by callers.
			BugTrackerApiSettings btSettings = new BugTrackerApiSettings
                {
                    UserName = btUserName,
                    Password = btPassword,
					AuthorUserName = btAuthorUserName,
					AuthorPassword = btAuthorPassword,
                    WebServiceUrl = ExpandPlaceHolders(projectConfigProvider.BugTrackerWebServiceUrl),
                    Type = projectConfigProvider.BugtrackerType, 
                    TokenString = ExpandPlaceHolders(projectConfigProvider.BugTrackerSecurityToken),
                    AdvancedSettings = ads,
					Proxy = proxy,
					Logging = (string x) => LogCentral.Current.LogInfo(string.Format("[BT-API] {0}", x)),
                };

            bt = new BugTrackerApi.Common.BugTrackerApi(btSettings);
        }

        /// <summary>
        /// Reads every file fully into memory; null or empty input gives null rather than an empty
        /// array. An unreadable file makes File.ReadAllBytes throw, and since callers convert
        /// attachments while building the request, that happens before any remote call.
        /// </summary>
        private static BugTrackerApi.Common.Attachment[] getAttachments(ICollection<SybeNix.Runtime.Code.BusinessLogic.Attachments.Attachment> attachments)
		{
			if (attachments == null || attachments.Count <= 0)
			{
				return null;
			}

			List<BugTrackerApi.Common.Attachment> result = new List<BugTrackerApi.Common.Attachment>();

			foreach (var attachment in attachments)
			{
				result.Add(new BugTrackerApi.Common.Attachment()
				{
					FileName = attachment.UserReadableName
					,FileContent = File.ReadAllBytes(attachment.FilePath.FullName)
				});
			}

			return result.ToArray();
		}
		#endregion

        #region public void DoUpdateBugTrackerItem(BugTrackerItem bugTrackerItem, string description, AttachmentCollection attachments, Dictionary<string, string> advancedSettings)

		/// <summary>
		/// Adds the description (and the attachments) as a note on the issue already linked to
		/// this item. Like a new issue, the note carries the merged and expanded advanced
		/// settings.
		/// </summary>
		public void DoUpdateBugTrackerItem(BugTrackerItem bugTrackerItem, string description, AttachmentCollection attachments, Dictionary<string, string> advancedSettings)
		{
			BugTrackerApi.Common.BugTrackerApi bt;
			PlannedTestCaseResultItemPropertyGridProvider rtchProvider;
			Dictionary<string, string> ads;
			// Settings are gathered for the item's owner object, so the note uses the same
			// credentials and tracker settings as a new issue for that object would.
			GetBugTrackerApiInstance(this, bugTrackerItem.OwnerObject, advancedSettings, WebProxy, out bt, out rtchProvider, out ads);

			NoteInformation newNoteInformation = new NoteInformation()
				{
					BugID = bugTrackerItem.IssueID
					,Note = description
					,AdvancedSettings = ads
					,Attachments = getAttachments(attachments)
				};

			// The note targets the stored IssueID, never AlternativeIssueID, and no local record
			// is changed afterwards.
			RunRemoteAction(() => bt.AddNote(newNoteInformation));
		}

		/// <summary>
		/// The note left in a tracker issue that is linked to an object: which object, of which
		/// type and where it stands.
		/// </summary>
		public static string MakeNote(IBugTrackerAware bugTrackerAware)
		{
			// Throws InvalidCastException for an object that is not an IChainElement; the resource
			// string receives type, name and parent path as arguments 0, 1 and 2.
			var element = (IChainElement)bugTrackerAware;
			return string.Format(Resources.BugTrackerModuleBase_MakeNote, element.ChainItemUserReadableType, element.ChainItemName, element.ChainItemVisualParentPath);
		}
		#endregion

        #region public static Dictionary<string, string> ExpandPlaceHolders(Dictionary<string, string> advancedSettings)

		/// <summary>
		/// Returns a new dictionary with every value expanded and keys copied unchanged; the input
		/// is not modified. A null dictionary throws when its Keys are read.
		/// </summary>
		public static Dictionary<string, string> ExpandPlaceHolders(Dictionary<string, string> advancedSettings)
		{
			Dictionary<string, string> result = new Dictionary<string, string>();

			foreach (var key in advancedSettings.Keys)
			{
				result.Add(key, ExpandPlaceHolders(advancedSettings[key]));
			}

			return result;
		}
        #endregion

        #region public static string ExpandPlaceHolders(string text)

		/// <summary>
		/// Null and empty text come back as is without calling the host. Otherwise expansion is
		/// delegated to a host method looked up by name, and a result that is not a string comes
		/// back as null.
		/// </summary>
		public static string ExpandPlaceHolders(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return text;
			}
			object result = SybeNix.Runtime.Code.AppHost.Host.Current.ExecuteMethod("ExpandCommonBugTrackerPlaceHolders", text);

			return result as string;
		}
		#endregion

        #region public override bool IsEnabled

		/// <summary>
		/// With no loaded project the settings are not read at all; otherwise the cast throws
		/// unless GetDiscreteValue returns a boxed bool.
		/// </summary>
		public override bool IsEnabled
		{
			get
			{
				return Host.Current.CurrentProject.IsLoaded && (bool)GetDiscreteValue(DiscreteBugTrackerItem.IsActive, SybeNix.Runtime.Code.AppHost.Host.Current.CurrentProject);
			}
		}
		#endregion

        #region public object GetDiscreteValue(DiscreteBugTrackerItem key, object scopeElement)

		/// <summary>
		/// scopeElement must be an IDynamicSettingsProvider, and an IBugTrackerAware for the
		/// item keys, or the cast throws. The URL values come back with placeholders
		/// expanded.
		/// </summary>
		public object GetDiscreteValue(DiscreteBugTrackerItem key, object scopeElement)
		{
			// The cast runs before the switch, so a scopeElement of the wrong type throws
			// InvalidCastException even for an unknown key, before ArgumentOutOfRangeException is
			// reached.
			var dispProvider = (IDynamicSettingsProvider)scopeElement;

			switch (key)
			{
				#region case DiscreteBugTrackerItem.IsActive

				case DiscreteBugTrackerItem.IsActive:
					ProjectPropertyGridProvider ppgpIsActive = new ProjectPropertyGridProvider(this, dispProvider);
					// IsActive is returned as read, without placeholder expansion, unlike the
					// three URL values.
					return ppgpIsActive.BugTrackerIsActive;
				#endregion

				#region case DiscreteBugTrackerItem.RootUrl

				case DiscreteBugTrackerItem.RootUrl:
					ProjectPropertyGridProvider ppgpRootUrl = new ProjectPropertyGridProvider(this, dispProvider);
					return ExpandPlaceHolders(ppgpRootUrl.BugTrackerRootUrl);
				#endregion

				#region case DiscreteBugTrackerItem.RawTicketUrl

				case DiscreteBugTrackerItem.RawTicketUrl:
					ProjectPropertyGridProvider ppgpRawTicketUrl = new ProjectPropertyGridProvider(this, dispProvider);
					return ExpandPlaceHolders(ppgpRawTicketUrl.BugTrackerRawTicketUrl);
				#endregion

				#region case DiscreteBugTrackerItem.RawProjectUrl

				case DiscreteBugTrackerItem.RawProjectUrl:
					ProjectPropertyGridProvider ppgpRawProjectUrl = new ProjectPropertyGridProvider(this, dispProvider);
					return ExpandPlaceHolders(ppgpRawProjectUrl.BugTrackerRawProjectUrl);
				#endregion

				#region case DiscreteBugTrackerItem.Collection, DiscreteBugTrackerItem.RelatedItem

				case DiscreteBugTrackerItem.Collection:
				case DiscreteBugTrackerItem.RelatedItem:
                    // Both keys give the same result: the local items linked to the object.
                    return BugTrackerItemManager.GetBugTrackerItemsForObject((IBugTrackerAware)dispProvider);
				#endregion

				default:
					throw new ArgumentOutOfRangeException("key");
			}
		}
		#endregion

		#region public string GetProjectStartPageUrl(IDynamicSettingsProvider dsp)

		public string GetProjectStartPageUrl(IDynamicSettingsProvider dsp)
		{
			// The URL template always comes from the current project, while dsp only supplies the
			// tracker project ID.
			string rawProjectUrl = GetDiscreteValue(DiscreteBugTrackerItem.RawProjectUrl, Host.Current.CurrentProject) as string;

			if (!string.IsNullOrEmpty(rawProjectUrl))
			{
				PlannedTestCaseResultItemPropertyGridProvider provider = new PlannedTestCaseResultItemPropertyGridProvider(this, dsp);

				// Example: a template ending in project={ProjectID} with project ID 12 becomes
				// project=12; invariant culture keeps the number free of culture-specific
				// formatting.
				rawProjectUrl = rawProjectUrl.Replace("{ProjectID}", provider.LookupBugTrackerProjectID().ToString(CultureInfo.InvariantCulture));
			}
			else
			{
				// A null or empty template yields an empty string, so callers never receive null.
				rawProjectUrl = string.Empty;
			}

			return rawProjectUrl;
		}
		#endregion

		#region public string GetBugTrackerStartPageUrl()

		public string GetBugTrackerStartPageUrl()
		{
		    // A null or non-string root URL becomes an empty string for callers.
		    var rootUrl = GetDiscreteValue(DiscreteBugTrackerItem.RootUrl, Host.Current.CurrentProject) as string;
		    if (string.IsNullOrEmpty(rootUrl))
			{
				rootUrl = string.Empty;
			}
			return rootUrl;
		}
		#endregion

		#region public string GetBugTicketUrl(int issueID, string alternativeIssueID, IBugTrackerAware bugTrackerAware)

		/// <summary>
		/// {BugID} is replaced by the tracker's alternative ID where it gave one, else by the issue
		/// ID as the API's TranslateIssueID gives it for the object's tracker project. The API
		/// instance is built even when no ticket URL template exists.
		/// </summary>
		public string GetBugTicketUrl(int issueID, string alternativeIssueID, IBugTrackerAware bugTrackerAware)
		{
			BugTrackerApi.Common.BugTrackerApi bt = getGeneralBugTrackerApi(null, WebProxy);

			string rawTicketUrl = GetDiscreteValue(DiscreteBugTrackerItem.RawTicketUrl, Host.Current.CurrentProject) as string;

			if (!string.IsNullOrEmpty(rawTicketUrl))
			{
				// With no object, the project ID handed to TranslateIssueID is 0.
				int projectID = bugTrackerAware == null ? 0 : new PlannedTestCaseResultItemPropertyGridProvider(this, bugTrackerAware).LookupBugTrackerProjectID();
				// Example: with alternativeIssueID "ABC-7" a template ending in /{BugID} becomes
				// /ABC-7 and TranslateIssueID is not called; with a null or empty one, the
				// translation of issueID is inserted instead.
				rawTicketUrl = rawTicketUrl.Replace("{BugID}", string.IsNullOrEmpty(alternativeIssueID) ? bt.TranslateIssueID(projectID, issueID, null) : alternativeIssueID);
			}
			else
			{
				rawTicketUrl = string.Empty;
			}

			return rawTicketUrl;
		}
        #endregion

        #region internal BugTrackerApi.Common.BugTrackerApi getGeneralBugTrackerApi(Dictionary<string, string> advancedSettings, IWebProxy proxy)

        /// <summary>
        /// Builds an API for the current project without any object: credentials fall back from the
        /// user to the project's settings, not to an object's, and advancedSettings is passed on
        /// without placeholder expansion.
        /// </summary>
        internal BugTrackerApi.Common.BugTrackerApi getGeneralBugTrackerApi(Dictionary<string, string> advancedSettings, IWebProxy proxy)
        {
            Project project = Host.Current.CurrentProject;

            ProjectPropertyGridProvider projectConfigProvider = new ProjectPropertyGridProvider(this, project);
            UserPropertyGridProvider userProvider = new UserPropertyGridProvider(this, project.Settings.CurrentUser);

            string btUserName = ExpandPlaceHolders(userProvider.LookupBugTrackerUserName() ?? projectConfigProvider.LookupBugTrackerUserName());
            string btPassword = ExpandPlaceHolders(userProvider.LookupBugTrackerPassword() ?? projectConfigProvider.LookupBugTrackerPassword());
			string btAuthorUserName = ExpandPlaceHolders(userProvider.LookupBugTrackerAuthorUserName());
			string btAuthorPassword = ExpandPlaceHolders(userProvider.LookupBugTrackerAuthorPassword());

			BugTrackerApiSettings btSettings = new BugTrackerApiSettings
            {
                UserName = btUserName,
                Password = btPassword,
				AuthorUserName = btAuthorUserName,
				AuthorPassword = btAuthorPassword,
                WebServiceUrl = ExpandPlaceHolders(projectConfigProvider.BugTrackerWebServiceUrl),
				Type = projectConfigProvider.BugtrackerType,
				TokenString = ExpandPlaceHolders(projectConfigProvider.BugTrackerSecurityToken),
				AdvancedSettings = advancedSettings,
				Proxy = proxy,
				Logging = (string x) => LogCentral.Current.LogInfo(string.Format("[BT-API] {0}", x)),
            };

            return new BugTrackerApi.Common.BugTrackerApi(btSettings);
        }
        #endregion

		#region public bool AllowMultipleBugsPerTestCase { get; }

		public bool AllowMultipleBugsPerTestCase
		{
			get
			{
				// The cast relies on GetPropertyGridProvider returning a
				// ProjectPropertyGridProvider for a Project; an override returning another type
				// makes this throw.
				ProjectPropertyGridProvider projProvider = (ProjectPropertyGridProvider) this.GetPropertyGridProvider(Host.Current.CurrentProject);
				return projProvider.AllowMultipleBugsPerTestCase;
			}
		}
		#endregion

		#region public override bool EnableImportTestRunCommentsFromBugTracker { get; }

		public override bool EnableImportTestRunCommentsFromBugTracker
		{
			get
			{
				// Each read builds a fresh provider, so the value follows the current project's
				// settings at the time of the read.
				var projProvider = (ProjectPropertyGridProvider)this.GetPropertyGridProvider(Host.Current.CurrentProject);
				return projProvider.EnableImportTestRunCommentsFromBugTracker;
			}
		}

		#endregion

		#region public bool EnableImportFromBugTracker { get; }

		public bool EnableImportFromBugTracker
		{
			get
			{
				// Same pattern as above: a new provider per read, cast on the assumption that a
				// Project maps to a ProjectPropertyGridProvider.
				var projProvider = (ProjectPropertyGridProvider)this.GetPropertyGridProvider(Host.Current.CurrentProject);
				return projProvider.EnableImportFromBugTracker;
			}
		}

		#endregion
	}
}
