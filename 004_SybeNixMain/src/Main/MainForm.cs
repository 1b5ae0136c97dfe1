/*
 * The main ribbon window of the program: it builds its controls, ties itself to the application
 * host, and registers itself as a command routing target so other parts can ask it about commands
 * or have it run them. UpdateUI is the central refresh: it recomputes the visible and enabled
 * state of ribbon items from the rights of the current project's user, the main tree's navigation
 * history and the routing engine's command states. Project-defined user tools are inserted as
 * buttons ahead of the submenu's fixed items. The fixed-item count taken in the constructor marks
 * that boundary, so it must be read after InitializeComponent and before any tool is inserted.
 * Clicks on recent projects, log links and web-browser app commands all flow into project loading
 * or shell execution.
 */
using DevExpress.XtraBars;
using ExtendedControlsLibrary.General.Base;
using ExtendedControlsLibrary.Skinning.CustomPanel;
using ExtendedControlsLibrary.Skinning.CustomSplitContainer;
using ExtendedControlsLibrary.Specialized.MessageBox;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SybeNix.Main.AppHost;
using SybeNix.Main.Backup;
using SybeNix.Main.CheckUpdate;
using SybeNix.Main.CommandRouting;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedWebBrowser;
using SybeNix.Main.Main.LeftTree;
using SybeNix.Main.Main.RightArea.Main;
using SybeNix.Main.Main.Ribbons;
using SybeNix.Main.Properties;
using SybeNix.Main.Updating.Program;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.Runtime.Code.ThreadPooling;

namespace SybeNix.Main.Main
{
	using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

	public partial class MainForm : RibbonFormBase, IUICommandRoutingTarget
	{
		/// <summary>
		/// Win32 WM_QUIT message id (0x12); WndProc compares each incoming message against it to
		/// set WMQuit.
		/// </summary>
		private const int WmQuit = 18;

		/// <summary>
		/// Controller for the recent-projects dropdown; it is created only outside design mode, so
		/// it stays null in the designer.
		/// </summary>
		private readonly MainFormMruController _mruMenu;

		/// <summary>
		/// Set on the first run of initializeUserToolsMenu; once it is true, calls with force set
		/// to false skip the rebuild.
		/// </summary>
		private bool _everInitializedUserToolsMenu;

		private UpdatePresentCheckResult _updateResult;

		/// <summary>
		/// Number of fixed item links the user tools submenu holds straight after
		/// InitializeComponent. Tool links are always kept in front of these, so any link beyond
		/// this count is treated as a removable tool link.
		/// </summary>
		private readonly int _nonUserToolMenuItemCount;

		private UpdatePresentCheckResult _postPonedUpdateAvailableResult;

		private bool? _postponedForceDialog;

		private BarManager _menuBarManager;
		private IContainer components;
		private MyRibbonControl ribbon;
		private DevExpress.XtraBars.Ribbon.RibbonPage startRibbonPage;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup projectRibbonPageGroup;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar statusStrip1;
		private MyPanelControl clientPanel;
		private MySimpleSplitContainerControl mainFormSplitContainer;
		private MainAreaControl mainAreaControl;
		private BarButtonItem openProjectToolStripMenuItem;
		private BarButtonItem buttonCreateNewProject;
		private BarButtonItem closeCurrentProjectToolStripMenuItem;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
		private DevExpress.XtraBars.Ribbon.RibbonPage manageRibbonPage;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup applicationSettingsRibbonPageGroup;
		private BarButtonItem attributeStylesToolStripMenuItem;
		private BarButtonItem testvariantsToolStripMenuItem;
		private BarButtonItem userManagementToolStripMenuItem;
		private BarButtonItem myPersonalProjectSettingsToolStripMenuItem;
		private BarButtonItem projectSettingsToolStripMenuItem;
		private BarButtonItem editToolStripMenuItem1;
		private BarButtonItem cutToolStripMenuItem;
		private BarButtonItem copyToolStripMenuItem;
		private BarButtonItem pasteToolStripMenuItem;
		private BarButtonItem deleteToolStripMenuItem;
		private BarButtonItem findToolStripMenuItem;
		private BarButtonItem refreshAllToolStripMenuItem;
		private BarButtonItem optionsToolStripMenuItem;
		private BarButtonItem showStartupCenterToolStripMenuItem;
		private BarButtonItem showCachingStatisticsToolStripMenuItem;
		private BarButtonItem licensingToolStripMenuItem;
		private BarButtonItem backToolStripButton;
		private BarButtonItem forwardToolStripButton;
		private BarButtonItem startTestToolStripMenuItem;
		private BarButtonItem continueTestToolStripButton;
		private BarButtonItem onlineManualToolStripButton;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
		private BarButtonItem remoteSupportToolStripMenuItem;
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
		private BarStaticItem backgroundStateToolStripLabel;
		private BarStaticItem mainStatusStripInfoLabel;
		private BarStaticItem loggedInUserToolStripStatusLabel;
		private BarButtonItem infoToolStripMenuItem;
		private System.Windows.Forms.Timer keepAliveTimer;
		private BarButtonItem barButtonItem1;
		private BarButtonItem barButtonItem2;
		private BarButtonItem barButtonItem3;
		private BarButtonItem barButtonItem4;
		private BarSubItem userToolsBarSubMenuItem;
		private BarSubItem filterToolStripDropDownButton;
		private BarButtonItem removeFilterToolStripMenuItem;
		private BarButtonItem inviteWebAccessUsersButton;
		private MainTreeControlNew mainTreeControl;
		private BarButtonItem buttonStartReportDesigner;
		private BarStaticItem warningStaticLabel;
		private BarButtonItem SendEMailButton;
		private BarStaticItem betaStaticLabel;
		private BarSubItem openProjectsDropDownItem;
		private BarButtonItem buttonClearMruList;
		private BarSubItem buttonClipboard;
		private SybeNix.Main.Main.Ribbons.Helper.MyMainFormBarAndDockingController myMainFormBarAndDockingController1;
		private BarButtonItem buttonQuickStyles;
		private BarButtonItem buttonUpdateAvailable;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup updateAvailablePageGroup;
		private BarSubItem buttonBackup;
		private BarButtonItem buttonCreateBackup;
		private BarButtonItem buttonRestoreBackup;
		private BarButtonItem configureBackupToolStripMenuItem;
		private BarButtonItem buttonCheckForUpdates;
		private DevExpress.XtraBars.Ribbon.RibbonPage helpRibbonPage;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
		private BarButtonItem cannedExternalToolsButton;
		private BarSubItem findSubMenu;
		private BarButtonItem buttonFindTestCases;

		/// <summary>
		/// Runtime hooks are skipped in design mode, so the designer only runs InitializeComponent.
		/// </summary>
		public MainForm()
		{
			if (!base.DesignMode)
			{
				// The base class's static host is assigned before InitializeComponent, so it is
				// already set while the controls are built.
				DevExpressRibbonFormBase.InternalHost = MainHost.Current;
			}
			InitializeComponent();
			if (!base.DesignMode)
			{
				// Must come after InitializeComponent and before initializeUserToolsMenu: at this
				// moment the submenu holds only designer items, so the count marks the boundary
				// between fixed and tool links.
				_nonUserToolMenuItemCount = userToolsBarSubMenuItem.ItemLinks.Count;
				// Forced build; with no loaded project the tool list is null and the submenu keeps
				// only its fixed items.
				initializeUserToolsMenu(true);
				LoggingRichEditControl.GlobalLinkClickedEx += loggingControl_GlobalLinkClickedEx;
				ExtendedWebBrowserControl.StaticAppCommand += extendedWebBrowserControl_StaticAppCommand;
				UICommandRoutingEngine.Current.AddTarget(this);
				// bbi_ItemClick2 receives the clicks on recent-project entries.
				_mruMenu = new MainFormMruController(openProjectsDropDownItem, bbi_ItemClick2, 1, 2);
				ribbon.SelectedPage = startRibbonPage;
				// Only the major version replaces the {VERSION} placeholder in both title and
				// ribbon caption, e.g. version 7.2 turns "X {VERSION}" into "X 7".
				base.Text = base.Text.Replace("{VERSION}", AppVersion.AppVersionInfo.Version.Major.ToString());
				ribbon.ApplicationCaption = ribbon.ApplicationCaption.Replace("{VERSION}", AppVersion.AppVersionInfo.Version.Major.ToString());
			}
		}

		/// <summary>
		/// Becomes true once a WM_QUIT message passes through WndProc; nothing shown here resets
		/// it.
		/// </summary>
		public bool WMQuit { get; private set; }

		public string StatusBarMainText
		{
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					mainStatusStripInfoLabel.Caption = string.Empty;
					return;
				}
				// Normalizes for comparison only: "  Ready. " becomes "ready", which matches an
				// idle text and clears the label.
				string text = value.Trim().Trim('.').ToLowerInvariant();
				if (text == "bereit" || text == "ready" || text == "fertig" || text == "finish" || text.StartsWith("app:") || text.StartsWith("http://app/"))
				{
					text = string.Empty;
				}
				// The caller's original value is shown, not the trimmed lowercase text, so
				// "Loading project..." appears unchanged.
				mainStatusStripInfoLabel.Caption = text.Length == 0 ? string.Empty : value;
			}
		}

		public MainTreeControlNew MainTree
		{
			get
			{
				return mainTreeControl;
			}
		}

		/// <summary>
		/// Persisted flag stored under the key "HasEverLoadedAProject"; when reading, false is
		/// passed to ToBoolean as the default.
		/// </summary>
		private static bool hasEverLoadedAProject
		{
			get
			{
				return Ralvenor.VoyagerLibrary.Common.ConvertHelper.ToBoolean(Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.RestoreValue("HasEverLoadedAProject"), false);
			}
			set
			{
				Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.SaveValue("HasEverLoadedAProject", value);
			}
		}

		/// <summary>
		/// A new ProjectUserActionsController is built on each call for the current project and its
		/// current user, so item states always reflect the latest rights. Some items get both
		/// visibility and enabled state from the same right.
		/// </summary>
		public override void UpdateUI()
		{
			base.UpdateUI();
			updateButtonVisbilities();
			Project currentProject = MainHost.Current.CurrentProject;
			User currentUser = currentProject.Settings.CurrentUser;
			ProjectUserActionsController projectUserActionsController = new ProjectUserActionsController(currentProject, currentUser);
			attributeStylesToolStripMenuItem.SetVisible(projectUserActionsController.CanEditAttributeStyles());
			testvariantsToolStripMenuItem.SetVisible(projectUserActionsController.CanEditVariants());
			buttonQuickStyles.SetVisible(projectUserActionsController.CanEditQuickStyles());
			userManagementToolStripMenuItem.SetVisible(projectUserActionsController.CanEditUserManagement());
			// The user tools submenu counts as non-empty as long as it holds any link, fixed links
			// included.
			userToolsBarSubMenuItem.SetVisibleIfAlreadyVisible(userToolsBarSubMenuItem.ItemLinks.Count > 0);
			closeCurrentProjectToolStripMenuItem.Enabled = projectUserActionsController.CanCloseProject();
			refreshAllToolStripMenuItem.Enabled = projectUserActionsController.CanRefreshProject();
			filterToolStripDropDownButton.Enabled = projectUserActionsController.CanFilter();
			findToolStripMenuItem.Enabled = projectUserActionsController.CanSearch();
			buttonFindTestCases.Enabled = projectUserActionsController.CanSearch();
			projectSettingsToolStripMenuItem.Enabled = projectUserActionsController.CanEditProjectSettings();
			userManagementToolStripMenuItem.Enabled = projectUserActionsController.CanEditUserManagement();
			attributeStylesToolStripMenuItem.Enabled = projectUserActionsController.CanEditAttributeStyles();
			testvariantsToolStripMenuItem.Enabled = projectUserActionsController.CanEditVariants();
			buttonQuickStyles.Enabled = projectUserActionsController.CanEditQuickStyles();
			inviteWebAccessUsersButton.SetVisibleIfAlreadyVisible(projectUserActionsController.CanInviteWebAccessUsers());
			SendEMailButton.Enabled = projectUserActionsController.CanSendEMail();
			cannedExternalToolsButton.SetVisibleIfAlreadyVisible(projectUserActionsController.CanEditCannedExternalTools());
			myPersonalProjectSettingsToolStripMenuItem.Enabled = projectUserActionsController.CanPersonalSettings();
			optionsToolStripMenuItem.Enabled = projectUserActionsController.CanOptions();
			buttonCreateBackup.Enabled = projectUserActionsController.CanCreateBackup();
			buttonRestoreBackup.Enabled = projectUserActionsController.CanRestoreBackup();
			configureBackupToolStripMenuItem.Enabled = projectUserActionsController.CanConfigureBackup();
			// Navigation and edit items do not depend on user rights: back and forward follow the
			// tree's history, and the edit items ask the routing engine.
			backToolStripButton.Enabled = MainTree.TreeView.CanNavigateBackward;
			forwardToolStripButton.Enabled = MainTree.TreeView.CanNavigateForward;
			startTestToolStripMenuItem.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.StartTestRun);
			continueTestToolStripButton.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.ContinueTestRun);
			editToolStripMenuItem1.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Properties);
			cutToolStripMenuItem.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Cut);
			copyToolStripMenuItem.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Copy);
			pasteToolStripMenuItem.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Paste);
			deleteToolStripMenuItem.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Delete);
			// Once no project is loaded the update-check button is hidden, and this method never
			// shows it again.
			if (buttonCheckForUpdates.IsVisible() && !currentProject.IsLoaded)
			{
				buttonCheckForUpdates.SetVisible(false);
			}
		}

		/// <summary>
		/// For project settings and user management it first runs UpdateUI so the button state is
		/// current. It then reports enabled only when the button is both enabled and visible. Other
		/// commands return ContinueRouting, leaving the decision to later targets.
		/// </summary>
		UICommandResultInformation IUICommandRoutingTarget.CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandEventArgs args)
		{
			if (command == AppCommandTypes.ProjectSettings)
			{
				UpdateUI();
				isEnabled = (projectSettingsToolStripMenuItem.Enabled && projectSettingsToolStripMenuItem.IsVisible());
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.UserManagement)
			{
				UpdateUI();
				isEnabled = (userManagementToolStripMenuItem.Enabled && userManagementToolStripMenuItem.IsVisible());
				return UICommandResultInformation.WasProcessed;
			}
			return UICommandResultInformation.ContinueRouting;
		}

		/// <summary>
		/// Settings, user management and canned tools go through PerformClick, so they run the same
		/// handler as the ribbon button. Backup commands go to BackupUIController with this form as
		/// owner, and restore also gets LoadProject as its callback. Unhandled commands continue
		/// routing.
		/// </summary>
		UICommandResultInformation IUICommandRoutingTarget.ExecuteCommand(UICommand command, UICommandEventArgs args)
		{
			if (command == AppCommandTypes.ProjectSettings)
			{
				projectSettingsToolStripMenuItem.PerformClick();
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.UserManagement)
			{
				userManagementToolStripMenuItem.PerformClick();
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.CreateBackup)
			{
				BackupUIController.CreateBackup(this);
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.RestoreBackup)
			{
				BackupUIController.RestoreBackup(this, LoadProject);
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.ConfigureBackup)
			{
				BackupUIController.ConfigureBackups(this);
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.CheckUpdates)
			{
				new ProgramUpdateChecker().CoreCheckForUpdates(false);
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.EditCannedExternalTools)
			{
				cannedExternalToolsButton.PerformClick();
				return UICommandResultInformation.WasProcessed;
			}
			return UICommandResultInformation.ContinueRouting;
		}

		Control IUICommandRoutingTarget.ObservableControl
		{
			get
			{
				// The form itself is the control the routing engine observes for this target.
				return this;
			}
		}

		/// <summary>
		/// handleGlobalKeys runs for every dialog key first; the base class still processes the key
		/// afterwards.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			handleGlobalKeys(keyData);
			return base.ProcessDialogKey(keyData);
		}

		/// <summary>
		/// For an existing file, the open project is closed through CloseProjectIntelligent with a
		/// normal time-out wrapper, and the chosen one is loaded. For a missing file, a message box
		/// with a visible close countdown is shown and the entry is dropped from the list. The UI
		/// is refreshed in both cases.
		/// </summary>
		private void bbi_ItemClick2(object sender, MainFormMruMenuClickedEventArgs e)
		{
			if (e.Path.Exists)
			{
				CloseProjectIntelligent(new AsynchronousCancelTimeOutWrapper(AsynchronousCancelTimeOutWrapper.Normal), true);
				LoadProject(e.Path, false);
			}
			else
			{
				MyMessageBox.Show(new MyMessageBoxInformation
				{
					Owner = this,
					Caption = string.Format("SybeNix Management {0}", AppVersion.AppVersionInfo.Version.Major),
					Text = Resources.SR_MainForm_mruMenuClicked_NotFoundAndWillBeRemovedFromTheList,
					Buttons = MessageBoxButtons.OK,
					Icon = MessageBoxIcon.Exclamation,
					CloseCountDown = MyMessageBoxInformation.DefaultCloseCountDown,
					VisualCloseCountDown = true
				});
				_mruMenu.RemoveFile(e.Path);
			}
			UpdateUI();
		}

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			if (m.Msg == WmQuit)
			{
				WMQuit = true;
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// With tools present, the old tool links are removed and one button is inserted per tool.
		/// The insert index Count minus the fixed count equals the number of tool links already
		/// added, so tools keep their order in front of the fixed items. Example with 2 fixed items
		/// and tools [A, "-", B]: A goes to index 0, the separator only flags the next item, and B
		/// goes to index 1 with BeginGroup set, giving A, B, fixed1, fixed2.
		/// </summary>
		private void initializeUserToolsMenu(bool force)
		{
			if (force || !_everInitializedUserToolsMenu)
			{
				_everInitializedUserToolsMenu = true;
				resetUserToolsMenu();
				Project currentProject = MainHost.Current.CurrentProject;
				UserTool[] array = ((currentProject == null || !currentProject.IsLoaded) ? null : MainHost.Current.CurrentProject.Settings.UserTools);
				if (array != null && array.Length != 0)
				{
					while (userToolsBarSubMenuItem.ItemLinks.Count > _nonUserToolMenuItemCount)
					{
						userToolsBarSubMenuItem.ItemLinks.RemoveAt(0);
					}
					bool beginGroup = false;
					UserTool[] array2 = array;
					foreach (UserTool userTool in array2)
					{
						// A separator is a tool titled "-" whose command line is empty or also
						// "-"; no button is created for it.
						if (userTool.Title == "-" && (string.IsNullOrEmpty(userTool.CommandLine) || userTool.CommandLine == "-"))
						{
							beginGroup = true;
							continue;
						}
						BarButtonItem barButtonItem = new BarButtonItem
						{
							Tag = userTool.CommandLine,
							Caption = userTool.Title,
							Glyph = Resources.Img_Hammer
						};
						// The command line is kept in Tag and handed to ShellExecute on click.
						barButtonItem.ItemClick += delegate (object sender, ItemClickEventArgs e)
						{
							MainHost.Current.ShellExecute((string)e.Item.Tag);
						};
						// beginGroup is cleared after each button, so a separator affects only the
						// next tool, and a trailing separator has no effect.
						userToolsBarSubMenuItem.ItemLinks.Insert(userToolsBarSubMenuItem.ItemLinks.Count - _nonUserToolMenuItemCount, barButtonItem).BeginGroup = beginGroup;
						beginGroup = false;
					}
					return;
				}
				// Reached when no project is loaded or its tool list is empty; only the fixed
				// items remain.
				resetUserToolsMenu();
			}
		}

		/// <summary>
		/// Removes links from index 0 until only the fixed count remains, which relies on tool
		/// links always sitting in front of the fixed ones.
		/// </summary>
		private void resetUserToolsMenu()
		{
			while (userToolsBarSubMenuItem.ItemLinks.Count > _nonUserToolMenuItemCount)
			{
				userToolsBarSubMenuItem.ItemLinks.RemoveAt(0);
			}
		}

		private void loggingControl_GlobalLinkClickedEx(object sender, LinkClickedExEventArgs args)
		{
			// The link URL is preferred, with the visible link text as fallback; if both are empty
			// nothing is executed.
			string text = (string.IsNullOrEmpty(args.LinkUrl) ? args.LinkText : args.LinkUrl);
			if (!string.IsNullOrEmpty(text))
			{
				MainHost.Current.ShellExecute(text);
			}
		}
	}
}
