/*
 * Runs the application's main ribbon window. The constructor registers the form with the UI
 * command router, subscribes it to static link-click and app-command events, and builds the
 * recent-projects menu and the user-tools submenu. UpdateUI recomputes which ribbon items are
 * enabled or visible from the current project, its settings and the current user's roles. The
 * command-routing methods call UpdateUI and then read those items back, so the ribbon and routed
 * commands agree on what is allowed. Keyboard shortcuts and a quit-message flag are handled by
 * overriding the form's message processing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList;
using ExtendedControlsLibrary.Extensions;
using ExtendedControlsLibrary.General;
using ExtendedControlsLibrary.General.Base;
using ExtendedControlsLibrary.Specialized.MessageBox;
using ExtendedControlsLibrary.StandardForm;
using HttpServer;
using Microsoft.Win32;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Logging.Code;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using ZetaAsync;
using ZetaColorEditor;
using ZetaHtmlEditControl;
using SybeNix.DynamicScripting;
using SybeNix.Main.Code;
using SybeNix.Main.Code.CommandRouting;
using SybeNix.Main.Code.GlobalEventHandlers;
using SybeNix.Main.Code.Helpers;
using SybeNix.Main.Code.TestRun;
using SybeNix.Main.CsvLogManager;
using SybeNix.Main.UI.Helper;
using SybeNix.Main.UI.Helper.ExtendedWebBrowser;
using SybeNix.Main.UI.Helper.PlugIn;
using SybeNix.Main.UI.Helper.WarningStuff;
using SybeNix.Main.UI.Main.LeftArea.Tree;
using SybeNix.Main.UI.Main.LeftTree;
using SybeNix.Main.UI.Main.Licensing;
using SybeNix.Main.UI.Main.Options;
using SybeNix.Main.UI.Main.ProjectCopy;
using SybeNix.Main.UI.Main.ProjectSettings;
using SybeNix.Main.UI.Main.ProjectSettings.AttributeStyles;
using SybeNix.Main.UI.Main.ProjectSettings.QuickStyles;
using SybeNix.Main.UI.Main.ProjectSettings.Variants;
using SybeNix.Main.UI.Main.ProjectSync;
using SybeNix.Main.UI.Main.ProjectSync.Screens;
using SybeNix.Main.UI.Main.ProjectSync.SyncLog;
using SybeNix.Main.UI.Main.ReportEditor;
using SybeNix.Main.UI.Main.RightArea.Main;
using SybeNix.Main.UI.Main.Ribbons.Helper;
using SybeNix.Main.UI.Main.TestRun;
using SybeNix.Main.UI.Main.TestRun.ManualTestRun;
using SybeNix.Main.UI.Main.TestRun.ManualTestRun.RemarkComments;
using SybeNix.Main.UI.Main.TestRun.ManualTestRun.TestCaseControl;
using SybeNix.Main.UI.Main.WebWithMetaData;
using SybeNix.Main.UI.TestRunSchedule;
using SybeNix.Main.UI.UserManagement;
using SybeNix.Main.UI.WebAccess;
using SybeNix.Main.UI.WebAccess.GlobalEventHandler;
using SybeNix.ReportRuntime;
using SybeNix.ReportRuntime.Code;
using SybeNix.ReportRuntime.Code.EventHandlers;
using SybeNix.ReportRuntime.Code.ReportEngines;
using SybeNix.Runtime.Code;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Runtime.Code.BusinessObjects;
using SybeNix.Runtime.Code.BusinessObjects.AppVersion;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessObjects.CacheStatistics;
using SybeNix.Runtime.Code.BusinessObjects.CommonMetaData;
using SybeNix.Runtime.Code.BusinessObjects.InfoCenter;
using SybeNix.Runtime.Code.BusinessObjects.ManualTestRun;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessObjects.TreeNode;
using SybeNix.Runtime.Code.BusinessObjects.UserManagement;
using SybeNix.Runtime.Code.Branding;
using SybeNix.Runtime.Code.CheckMailForResults;
using SybeNix.Runtime.Code.Constants;
using SybeNix.Runtime.Code.DisposeHelper;
using SybeNix.Runtime.Code.E3EmailManager;
using SybeNix.Runtime.Code.Enums;
using SybeNix.Runtime.Code.Exceptions;
using SybeNix.Runtime.Code.Helper;
using SybeNix.Runtime.Code.Helper.Controls;
using SybeNix.Runtime.Code.Helper.WarningsHelper;
using SybeNix.Runtime.Code.LegacyCompatibility;
using SybeNix.Runtime.Code.LinkHelper;
using SybeNix.Runtime.Code.LogFile;
using SybeNix.Runtime.Code.MetaCache;
using SybeNix.Runtime.Code.PlugIn;
using SybeNix.Runtime.Code.ThreadPooling;
using SybeNix.Runtime.Code.TreeNode.Globals;
using SybeNix.Runtime.Code.TreeNode.Treebuilding.Optimized;
using SybeNix.Runtime.InformationsCenterPublish;
using SybeNix.Runtime.Network;
using SybeNix.Runtime.ProjectSync;
using SybeNix.RuntimeBase.Licensing;
namespace SybeNix.Main.UI.Main
{
    /// <summary>
    /// Klassen für das Hauptforumlar.
    /// </summary>
    public partial class MainForm : Helper.Base.RibbonFormBase, IUICommandRoutingTarget
    {
        /// <summary>
        /// Window message number for WM_QUIT, which WndProc compares incoming messages against.
        /// </summary>
        const int WmQuit = 18;

        /// <summary>
        /// Becomes true once WndProc sees the quit message; nothing in this class resets it to
        /// false.
        /// </summary>
        public bool WMQuit { get; private set; }

        /// <summary>
        /// Created only outside design mode, so it stays null when the designer builds the form.
        /// </summary>
        readonly MainFormMruController _mruMenu;

        /// <summary>
        /// The host is assigned before InitializeComponent runs. All runtime wiring is skipped in
        /// design mode so the designer never registers event handlers or routing targets.
        /// </summary>
        public MainForm()
        {
            if (!DesignMode)
            {
                DevExpressRibbonFormBase.InternalHost = AppHost.Host.Current;
            }

            InitializeComponent();

            if (!DesignMode)
            {
                // Counts the submenu entries the designer placed before any user tool is added.
                // This must run before initializeUserToolsMenu, because every later add and remove
                // uses this count to keep those fixed entries.
                _nonUserToolMenuItemCount = userToolsBarSubMenuItem.ItemLinks.Count;

                // Passes force=true so the menu is built even though the "ever initialized" flag
                // is still false.
                initializeUserToolsMenu(true);

                // These are static events, so the handlers stay bound to this form instance for as
                // long as the events hold them.
                LoggingRichEditControl.GlobalLinkClickedEx += loggingControl_GlobalLinkClickedEx;
                ExtendedWebBrowserControl.StaticAppCommand += extendedWebBrowserControl_StaticAppCommand;
                // After this call, the routing engine can ask this form to check or run commands
                // through the IUICommandRoutingTarget members below.
                UICommandRoutingEngine.Current.AddTarget(this);

                // ReSharper disable once UseObjectOrCollectionInitializer
                _mruMenu = new MainFormMruController(openProjectsDropDownItem, bbi_ItemClick2, 1, 2);

                // prohibit the designer to toggle to the other pages
                ribbon.SelectedPage = startRibbonPage;
            }
        }

        /// <summary>
        /// Die Property liefert und speichert den Text des ersten Statusleisten-Elements
        /// </summary>
        public string StatusBarMainText
        {
            // Reads the caption of the first status bar link, and returns an empty string when the
            // bar has no links.
            get
            {
                if (statusStrip1.ItemLinks.Count > 0)
                {
                    return statusStrip1.ItemLinks[0].Item.Caption;
                }
                return string.Empty;
            }
            // Null or empty input clears the caption. In every case the value is dropped without
            // error when the status bar has no item links.
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    if (statusStrip1.ItemLinks.Count > 0)
                    {
                        statusStrip1.ItemLinks[0].Item.Caption = string.Empty;
                    }
                    return;
                }

                // Strips whitespace and then periods from both ends. For example, " Ready... "
                // becomes "Ready", then "ready" for the comparison below, so nothing is shown.
                string text = value.Trim().Trim('.');
                string val = text.ToLowerInvariant();

                // Idle words in German or English, in any casing, blank the status text. Any other
                // text keeps its original casing because only the lowered copy is compared.
                if (val == "bereit" ||
                    val == "ready" ||
                    val == "fertig" ||
                    val == "finish")
                {
                    text = string.Empty;
                }

                if (statusStrip1.ItemLinks.Count > 0)
                {
                    statusStrip1.ItemLinks[0].Item.Caption = text;
                }
                return;
            }
        }

        /// <summary>
        /// Die Properetyh liefert den Zugriff auf den Tree der Testfall-Verwaltungsoberfläche.
        /// </summary>
        public MainTreeControlNew MainTree
        {
            // Exposes the designer-created tree control; UpdateUI reads its navigation history
            // through this property.
            get
            {
                return mainTreeControl;
            }
        }


        /// <summary>
        /// A flag kept through PersistanceHelper under the key "HasEverLoadedAProject", so it
        /// outlives the process. On restore, false is passed to ConvertHelper as the fallback.
        /// </summary>
        private static bool hasEverLoadedAProject
        {
            get
            {
                return ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("HasEverLoadedAProject"), false);
            }

            set
            {
                PersistanceHelper.SaveValue("HasEverLoadedAProject", value);
            }
        }

        /// <summary>
        /// Each call re-evaluates every dependent ribbon item from scratch, so it can be called
        /// repeatedly after any project, user or selection change. The command-check and shortcut
        /// code below also call it just before reading an item's state.
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();

            Project p = AppHost.Host.Current.CurrentProject;

            // Despite their names, the first of these flags comes from the attribute-styles
            // setting and drives the attribute-styles item, and the last comes from the
            // quick-styles setting and drives the quick-styles button.
            bool hasProjectLoad_WithQuickStyles = p.IsLoaded && p.Settings.SettingsAttributeStyles.AttributesEnabled;
            // Variants also need the host-wide AllowVariants switch, so this item stays hidden
            // when variants are not allowed, whatever the project says.
            bool hasProjectLoad_WithVariants = AppHost.Host.AllowVariants && p.IsLoaded && p.Settings.RawUseTestVariants;
            bool hasProjectLoad_WithUserManagement = p.IsLoaded && !p.Settings.IsUserManagementDisabled;
            bool hasProjectLoad_WithAttributeStyles = p.IsLoaded && p.Settings.SettingsQuickStyles.AllowQuickTestCases;

            // enable/disable and set visiblity of the attribute styles button in the main form's toolbar
            attributeStylesToolStripMenuItem.SetVisible(hasProjectLoad_WithQuickStyles);
            testvariantsToolStripMenuItem.SetVisible(hasProjectLoad_WithVariants);
            userManagementToolStripMenuItem.SetVisible(hasProjectLoad_WithUserManagement);
            buttonQuickStyles.SetVisible(hasProjectLoad_WithAttributeStyles);
            // Copying a project needs a loaded project, a non-empty current user and the
            // Administrator role.
            buttonCopyProject.Enabled = p.IsLoaded && !DBObjectBase.IsNullOrEmpty(p.Settings.CurrentUser) && UserManager.UserHasRole(p.Settings.CurrentUser, UserRole.Administrator);

            // Chained assignment: all three items get the same IsLoaded value.
            closeCurrentProjectToolStripMenuItem.Enabled =
                refreshAllToolStripMenuItem.Enabled =
                    filterToolStripDropDownButton.Enabled = p.IsLoaded;

            findToolStripMenuItem.Enabled = p.IsLoaded;

            // This item is usable only while no project is open, which is the opposite of most
            // other items.
            moveAProjectFromSQLServerToVistaDBToolStripMenuItem.Enabled = !p.IsLoaded;

            // Enabled state here is admin-only, while visibility was set separately above.
            // CheckCommandEnabled needs both to be true before it reports a command as available.
            projectSettingsToolStripMenuItem.Enabled = userManagementToolStripMenuItem.Enabled =
                    attributeStylesToolStripMenuItem.Enabled = testvariantsToolStripMenuItem.Enabled =
                        buttonQuickStyles.Enabled =
                            p.IsLoaded && !DBObjectBase.IsNullOrEmpty(p.Settings.CurrentUser) && UserManager.UserHasRole(p.Settings.CurrentUser, UserRole.Administrator);

            // Inviting web-access users needs the e-mail option and either the Administrator or
            // the ReadUsers role. The user check here is a plain null test rather than
            // DBObjectBase.IsNullOrEmpty.
            inviteWebAccessUsersButton.Visibility = p.IsLoaded && p.Settings.EnableEMailOption && p.Settings.CurrentUser != null && UserManager.UserHasRole(p.Settings.CurrentUser, UserRole.Administrator, UserRole.ReadUsers) ? BarItemVisibility.Always : BarItemVisibility.Never;
            SendEMailButton.Visibility = p.IsLoaded && p.Settings.EnableEMailOption ? BarItemVisibility.Always : BarItemVisibility.Never;
            SendEMailButton.Enabled = p.IsLoaded;

            myPersonalProjectSettingsToolStripMenuItem.Enabled = p.IsLoaded && !DBObjectBase.IsNullOrEmpty(p.Settings.CurrentUser);

            // Can we go back?
            backToolStripButton.Enabled = MainTree.TreeView.CanNavigateBackward;

            // Can we go forward?
            forwardToolStripButton.Enabled = MainTree.TreeView.CanNavigateForward;

            // make the user able to synchronize the bug tracker content into the project content only,
            // if a project is loaded and the user has testers-rights
            syncFromBugTracker.Enabled = p.IsLoaded && AppHost.Host.Current.BugTrackerModule.IsEnabled && UserManager.UserHasRole(p.Settings.CurrentUser, UserRole.Administrator, UserRole.ReadUsers);
            // Edit and test-run items ask the routing engine, so their state follows whichever
            // registered target answers for the command, not only this form.
            startTestToolStripMenuItem.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.StartTestRun);
            continueTestToolStripButton.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.ContinueTestRun);
            editToolStripMenuItem1.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Properties);
            cutToolStripMenuItem.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Cut);
            copyToolStripMenuItem.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Copy);
            pasteToolStripMenuItem.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Paste);
            deleteToolStripMenuItem.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Delete);
            // With no project loaded, the remote-support and home buttons are always shown. With a
            // project loaded, the project's toolbar settings decide.
            remoteSupportToolStripMenuItem.Visibility = !p.IsLoaded ? BarItemVisibility.Always :
                p.IsLoaded && p.Settings.ShowMainToolbarButtonRemoteSupport ? BarItemVisibility.Always : BarItemVisibility.Never;
            showStartupCenterToolStripMenuItem.Visibility = !p.IsLoaded ? BarItemVisibility.Always :
                p.IsLoaded && p.Settings.ShowMainToolbarButtonHome ? BarItemVisibility.Always : BarItemVisibility.Never;
            filterToolStripDropDownButton.Enabled = p.IsLoaded;

            UpdateButtonShownTestCases();
        }

        /// <summary>
        /// Answers only for ProjectSettings and UserManagement. Commands are matched by instance
        /// identity, and every other command returns ContinueRouting so the next target can decide.
        /// </summary>
        UICommandResultInformation IUICommandRoutingTarget.CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandEventArgs args)
        {
            if (ReferenceEquals(command, AppCommandTypes.ProjectSettings))
            {
                // UpdateUI refreshes the menu item first; otherwise the result could reflect an
                // outdated project or user state.
                UpdateUI();
                isEnabled = projectSettingsToolStripMenuItem.Enabled && projectSettingsToolStripMenuItem.IsVisible();
                return UICommandResultInformation.WasProcessed;
            }
            if (ReferenceEquals(command, AppCommandTypes.UserManagement))
            {
                UpdateUI();
                isEnabled = userManagementToolStripMenuItem.Enabled && userManagementToolStripMenuItem.IsVisible();
                return UICommandResultInformation.WasProcessed;
            }
            return UICommandResultInformation.ContinueRouting;
        }

        /// <summary>
        /// Runs the two handled commands by simulating a click, so a routed command and a ribbon
        /// click go through the same click handler.
        /// </summary>
        UICommandResultInformation IUICommandRoutingTarget.ExecuteCommand(UICommand command, UICommandEventArgs args)
        {
            if (ReferenceEquals(command, AppCommandTypes.ProjectSettings))
            {
                projectSettingsToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (ReferenceEquals(command, AppCommandTypes.UserManagement))
            {
                userManagementToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            return UICommandResultInformation.ContinueRouting;
        }

        /// <summary>
        /// The routing engine gets the form itself as the control tied to this target.
        /// </summary>
        Control IUICommandRoutingTarget.ObservableControl
        {
            get { return this; }
        }

        /// <summary>
        /// Ctrl+Shift+P opens the loaded project's base folder with Process.Start. Ctrl+Shift+R
        /// clicks the report designer button, but only if UpdateUI has just left it enabled. Both
        /// cases still fall through to the base method, so the key is not treated as consumed here.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == (Keys.P | Keys.Shift | Keys.Control))
            {
                // open project directory
                UpdateUI();

                Project p = AppHost.Host.Current.CurrentProject;
                if (p != null && p.IsLoaded)
                {
                    Process.Start(p.BaseFolderPath.FullName);
                }
            }
            else
                if (keyData == (Keys.R | Keys.Shift | Keys.Control))
                {
                    // switch to report editor
                    UpdateUI();
                    if (buttonStartReportDesigner.Enabled)
                    {
                        buttonStartReportDesigner.PerformClick();
                    }
                }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Click handler for recent-project entries. An existing path closes the current project
        /// and loads the chosen one. A missing path shows a warning and removes the entry from the
        /// list. Both paths end with UpdateUI so the ribbon matches the new state.
        /// </summary>
        private void bbi_ItemClick2(object sender, MainFormMruMenuClickedEventArgs e)
        {
            if (e.Path.Exists)
            {
                // The current project is closed before the new one is loaded, because the code
                // expects only one project to be open at a time.
                closeProjectIntelligent();

                LoadProject(e.Path, false);
            }
            else
            {
                MyMessageBox.Show(new MyMessageBoxInformation
                {
                    Owner = this,
                    Caption = "SybeNix Management",
                    Text = Properties.Resources.SR_MainForm_mruMenuClicked_NotFoundAndWillBeRemovedFromTheList,
                    Buttons = MessageBoxButtons.OK,
                    Icon = MessageBoxIcon.Exclamation
                });
                _mruMenu.RemoveFile(e.Path);
            }

            UpdateUI();
        }

        /// <summary>
        /// Only records that a quit message arrived. The message is always passed on to the base
        /// procedure, so normal processing is unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WmQuit)
            {
                WMQuit = true;
            }

            base.WndProc(ref m);
        }


        /// <summary>
        /// Makes unforced calls to initializeUserToolsMenu run only once; forced calls always
        /// rebuild.
        /// </summary>
        bool _everInitializedUserToolsMenu;
        CheckUpdate.UpdatePresentCheckResult _updateResult;
        private readonly int _nonUserToolMenuItemCount;

        /// <summary>
        /// Rebuilds the user-tools entries from the loaded project's UserTool array. Without a
        /// loaded project, or with an empty array, only the designer's fixed entries remain.
        /// </summary>
        private void initializeUserToolsMenu(bool force)
        {
            if (force || !_everInitializedUserToolsMenu)
            {
                _everInitializedUserToolsMenu = true;
                resetUserToolsMenu();

                Project p = AppHost.Host.Current.CurrentProject;

                UserTool[] tools = p != null && p.IsLoaded ? AppHost.Host.Current.CurrentProject.Settings.UserTools : null;

                if (tools == null || tools.Length <= 0)
                {
                    resetUserToolsMenu();
                    return;
                }

                // remove all items added
                while (userToolsBarSubMenuItem.ItemLinks.Count > _nonUserToolMenuItemCount)
                {
                    userToolsBarSubMenuItem.ItemLinks.RemoveAt(0);
                }

                bool beginGroup = false;

                foreach (UserTool tool in tools)
                {
                    // A tool titled "-" with an empty or "-" command line is a separator. It
                    // creates no button and makes the next tool start a new group. Several
                    // separators in a row give one group break, and a trailing separator has no
                    // effect. A "-" title with a real command line becomes an ordinary button.
                    if (tool.Title == "-")
                    {
                        if (string.IsNullOrEmpty(tool.CommandLine) || tool.CommandLine == "-")
                        {
                            // begin new group on next item
                            beginGroup = true;
                            continue;
                        }
                    }

                    // The command line is stored in Tag, and the click handler reads it back from
                    // e.Item.Tag instead of capturing the loop variable.
                    BarButtonItem tsi = new BarButtonItem
                    {
                        Tag = tool.CommandLine,
                        Caption = tool.Title,
                        Glyph = Properties.Resources.Img_Hammer
                    };

                    tsi.ItemClick += (sender, e) => AppHost.Host.Current.ShellExecute((string)e.Item.Tag);

                    // The insert index, Count minus the fixed count, equals the number of tools
                    // already added, so tools keep their order ahead of the fixed entries. For
                    // example, with 3 fixed entries the first tool goes to index 0, the count
                    // becomes 4, and the second tool goes to index 1.
                    userToolsBarSubMenuItem.ItemLinks.Insert(userToolsBarSubMenuItem.ItemLinks.Count - _nonUserToolMenuItemCount, tsi).BeginGroup = beginGroup;

                    beginGroup = false;
                }
            }
        }

        /// <summary>
        /// Removes from index 0 until only the fixed count remains. This works because user tools
        /// are always inserted at the front of the submenu.
        /// </summary>
        private void resetUserToolsMenu()
        {
            // remove all items added
            while (userToolsBarSubMenuItem.ItemLinks.Count > _nonUserToolMenuItemCount)
            {
                userToolsBarSubMenuItem.ItemLinks.RemoveAt(0);
            }
        }


        /// <summary>
        /// Lets other code run an app command through the same handler used for the web browser's
        /// static event, with this form as the sender.
        /// </summary>
        public void ExecuteAppCommand(AppCommandEventArgs args)
        {
            extendedWebBrowserControl_StaticAppCommand(this, args);
        }

        /// <summary>
        /// Prefers the link's URL and falls back to its visible text; when both are empty, nothing
        /// is launched.
        /// </summary>
        void loggingControl_GlobalLinkClickedEx(object sender, LinkClickedExEventArgs args)
        {
            string url = String.IsNullOrEmpty(args.LinkUrl) ? args.LinkText : args.LinkUrl;
            if (!String.IsNullOrEmpty(url))
            {
                AppHost.Host.Current.ShellExecute(url);
            }
        }

        private SybeNix.Main.CheckUpdate.UpdatePresentCheckResult _postPonedUpdateAvailableResult;

        private IContainer components;
        private Ribbons.MyRibbonControl ribbon;
        private RibbonPage startRibbonPage;
        private RibbonPageGroup projectRibbonPageGroup;
        /// <summary>
        /// The first item link of this bar is the one StatusBarMainText reads and writes.
        /// </summary>
        private RibbonStatusBar statusStrip1;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl clientPanel;
        private ExtendedControlsLibrary.Skinning.CustomSplitContainer.MySimpleSplitContainerControl mainFormSplitContainer;
        private MainAreaControl mainAreaControl;
        private BarButtonItem openProjectToolStripMenuItem;
        private BarButtonItem buttonCreateNewProject;
        private BarButtonItem closeCurrentProjectToolStripMenuItem;
        private RibbonPageGroup ribbonPageGroup2;
        private RibbonPageGroup ribbonPageGroup3;
        private RibbonPageGroup ribbonPageGroup4;
        private RibbonPage ribbonPage1;
        private RibbonPageGroup ribbonPageGroup6;
        private RibbonPageGroup applicationSettingsRibbonPageGroup;
        private RibbonPageGroup helpAndSupportRibbonPageGroup;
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
        private RibbonPageGroup ribbonPageGroup5;
        private BarButtonItem remoteSupportToolStripMenuItem;
        private RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private BarStaticItem backgroundStateToolStripLabel;
        private BarStaticItem mainStatusStripInfoLabel;
        private BarStaticItem loggedInUserToolStripStatusLabel;
        private BarButtonItem infoToolStripMenuItem;
        private System.Windows.Forms.Timer keepAliveTimer;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem4;
        /// <summary>
        /// Holds user-tool buttons at the front, followed by the designer's fixed entries that
        /// _nonUserToolMenuItemCount counts.
        /// </summary>
        private BarSubItem userToolsBarSubMenuItem;
        private BarButtonItem moveAProjectFromSQLServerToVistaDBToolStripMenuItem;
        private BarSubItem filterToolStripDropDownButton;
        private BarButtonItem removeFilterToolStripMenuItem;
        private BarButtonItem inviteWebAccessUsersButton;
        private MainTreeControlNew mainTreeControl;
        private BarButtonItem buttonStartReportDesigner;
        private BarStaticItem warningStaticLabel;
        private BarButtonItem SendEMailButton;
        private BarStaticItem betaStaticLabel;
        private BarButtonItem syncFromBugTracker;
        private PopupMenu syncBugTrackerPopupMenu;
        private BarButtonItem openLastBugTrackerSyncResultButton;
        private BarButtonItem syncFromBugTrackerButton;
        private BarButtonItem buttonShowTestCasesToReviewList;
        /// <summary>
        /// Handed to MainFormMruController in the constructor, which fills it with recent project
        /// entries.
        /// </summary>
        private BarSubItem openProjectsDropDownItem;
        private BarButtonItem buttonClearMruList;
        private BarSubItem buttonClipboard;
        private MyMainFormBarAndDockingController myMainFormBarAndDockingController1;
        private BarButtonItem buttonQuickStyles;
        private BarButtonItem buttonUpdateAvailable;
        private RibbonPageGroup updateAvailablePageGroup;
        /// <summary>
        /// Enabled in UpdateUI only for an Administrator on a loaded project.
        /// </summary>
        private BarButtonItem buttonCopyProject;
    }
}
