#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Web;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using ExtendedControlsLibrary.Skinning.CustomTabControl;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.Main.AppHost;
using SybeNix.Main.CommandRouting;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedWebBrowser;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.RightArea.Dashboard.Common;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;
using SybeNix.Runtime.Code.ThreadPooling;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.DynamicScripting.Code.TemplateScripting;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns;

using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

#endregion

namespace SybeNix.Main.Main.RightArea.Main
{
    /// <summary>
    ///   The main area showing the summary, details and dashboard tabs.
    /// </summary>
    [ToolboxItem(false)]
    public partial class MainAreaControl : ExtendedUserControlBase, IUICommandRoutingTarget
    {
        /// <summary>
        ///   The work item group used to prepare the browser contents within
        ///   the background.
        /// </summary>
        private ThreadPoolWorkItemGroup _backgroundActionsGroup;

        /// <summary>
        ///   This field indicates whether the main area control currently
        ///   has a dashboard-giving tab page added to it.
        /// </summary>
        private bool _hasDashboard;

        /// <summary>
        ///   This field indicates whether the main area control currently
        ///   has a details HTML rendering page added to it.
        /// </summary>
        private bool _hasDetailsTab;

        /// <summary>
        ///   This field is used to prevent from framework-thrown
        ///   <see cref="MainAreaControl.handleSelectedTabChange" />-calls to
        ///   have any negative effects.
        /// </summary>
        private bool _ignoreSelectedPageChanged;

        /// <summary>
        ///   This field indicates whether a project has already been loaded.
        /// </summary>
        private bool _isProjectLoaded;

        /// <summary>
        ///   This field indicates the current relative path to the
        ///   rendering details file used for the shown item.
        /// </summary>
        private string _relativeDetailsFilePath;

        /// <summary>
        ///   This field indicates the current relative path to the
        ///   rendering summary file used for the shown item.
        /// </summary>
        private string _relativeSummaryFilePath;

        /// <summary>
        ///   This field holds the current selected item.
        /// </summary>
        private TreeItemHolderBase _tih;

        /// <summary>
        ///   Initializes a new instance of the
        ///   <see
        ///     cref="MainAreaControl" />
        ///   class.
        /// </summary>
        public MainAreaControl()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                UICommandRoutingEngine.Current.AddTarget(this);

                summaryWebBrowser.WebBrowser.WebBrowserShortcutsEnabled = false;
                detailsWebBrowser.WebBrowser.WebBrowserShortcutsEnabled = false;

                summaryWebBrowser.WebBrowser.StatusTextChanged += summaryWebBrowserStatusTextChanged;
                detailsWebBrowser.WebBrowser.StatusTextChanged += detailsWebBrowserStatusTextChanged;

                // The casts assume every designer-created page is a MyXtraTabPage.
                foreach (MyXtraTabPage tabPage in tabControl.TabPages)
                    tabPage.Text = spaceTitle(tabPage.Text);

                // Uses the system mouse hover delay as the debounce interval for tree selection
                // changes.
                notifyChangedTimer.Interval = SystemInformation.MouseHoverTime;
                summaryWebBrowser.ShowBorder = false;
                detailsWebBrowser.ShowBorder = false;

                // Docking is turned off so the one-pixel offsets below can be applied. With Dock
                // set they would be overridden.
                tabControl.Dock = DockStyle.None;
                tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right |
                                    AnchorStyles.Bottom;

                tabControl.Left = ClientRectangle.Left;
                // The tab control is offset by one pixel up and made one pixel wider and taller,
                // and stops above the bottom padding. The anchors keep these offsets when
                // resizing.
                tabControl.Top = ClientRectangle.Top - 1;
                tabControl.Width = ClientRectangle.Width + 1;
                tabControl.Height = ClientRectangle.Height + 1 - Padding.Bottom;
            }
        }

        /// <summary>
        ///   Returns all <see
        ///     cref="MyXtraTabPage" />-instances which need to
        ///   be initially calculated after the project has been loaded.
        /// </summary>
        private readonly List<MyXtraTabPage> _mustCalcs = new List<MyXtraTabPage>();

        /// <summary>
        ///   Gets the used, visible web-browser remote control instance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ExtendedWebBrowserControl WebBrowser
        {
            get { return summaryWebBrowser.WebBrowser; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsProjectLoaded
        {
            get { return _isProjectLoaded; }
            set
            {
                _isProjectLoaded = value;
                if (!value)
                {
                    // Unloading waits for queued work to end, then drops the group. The next
                    // enqueue creates a fresh group through checkCreateWorkItemGroup.
                    CancelEnqueuedBackgroundActions(true);
                    _backgroundActionsGroup = null;
                    // The current dashboard control is emptied but stays on its page.
                    // checkEnsureDashboard reuses it when the type still matches.
                    clearDashboardFast();
                }
            }
        }

        #region IUICommandRoutingTarget Members

        /// <summary>
        ///   Checks if a command is enabled.
        /// </summary>
        /// <param name="isEnabled"></param>
        /// <param name="command">The command</param>
        /// <param name="args"></param>
        /// <returns></returns>
        public UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command,
                                                              UICommandEventArgs args)
        {
            return UICommandResultInformation.ContinueRouting;
        }

        /// <summary>
        ///   Executes a command.
        /// </summary>
        /// <param name="command">The command</param>
        /// <param name="args">The event arguments</param>
        /// <returns></returns>
        public UICommandResultInformation ExecuteCommand(UICommand command, UICommandEventArgs args)
        {
            return UICommandResultInformation.ContinueRouting;
        }

        /// <summary>
        ///   Gets the <see
        ///     cref="T:System.Windows.Forms.Control" />
        ///   observed for commands.
        /// </summary>
        public Control ObservableControl
        {
            get { return this; }
        }

        #endregion

        /// <summary>
        ///   Makes space left and right of the specified caption string.
        /// </summary>
        /// <param name="value">The value to be processed.</param>
        /// <returns>Returns the processed value.</returns>
        private static string spaceTitle(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;

            // Three spaces are put on each side of the trimmed caption. For example, "Summary"
            // becomes "   Summary   ". Null and empty captions are returned unchanged.
            return "   " + value.Trim() + "   ";
        }

        /// <summary>
        ///   Enques the specified background action.
        /// </summary>
        /// <param name="description">The description.</param>
        /// <param name="backgroundAction">The action.</param>
        /// <param name="postForegroundAction">The post action.</param>
        private void enqueueBackgroundAction(string description,
                                             ThreadQueueWorkItemCallback backgroundAction,
                                             ThreadQueuePostExecuteCallback postForegroundAction)
        {
            checkCreateWorkItemGroup();
            _backgroundActionsGroup.QueueWorkItem(
                description,
                backgroundAction,
                ThreadPoolManager.MakePostExecuteCallback(postForegroundAction));
        }


        /// <summary>
        ///   Cancels the enqueued background actions.
        /// </summary>
        /// <param name="wait">if set to <c>true</c> [wait].</param>
        public void CancelEnqueuedBackgroundActions(bool wait)
        {
            if (_backgroundActionsGroup != null)
                _backgroundActionsGroup.CancelAll(wait);
        }

        /// <summary>
        ///   Makes sure that the work item group is created.
        /// </summary>
        private void checkCreateWorkItemGroup()
        {
            if (_backgroundActionsGroup == null)
            {
                _backgroundActionsGroup = MainHost.Current.ThreadPoolManager
                                              .CreateWorkItemGroup("mainArea");
                // CreateWorkItemGroup can return null if it is called too early. That case is
                // turned into a dedicated exception instead of a later NullReferenceException.
                if (_backgroundActionsGroup == null)
                    throw new ThreadPoolCannotCreateWorkItemGroupException(
                        Resources.MainAreaControl_checkCreateWorkItemGroup_Too_early_to_create_a_background_work_item_group_);
            }
        }

        /// <summary>
        ///   Handles the status text events of the details-web-browser.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see
        ///    cref="EventArgs" />
        ///   instance containing the event data.</param>
        private void detailsWebBrowserStatusTextChanged(object sender, EventArgs e)
        {
            MainHost.Current.MainForm.StatusBarMainText = detailsWebBrowser.WebBrowser.StatusText;
        }

        /// <summary>
        ///   Handles the status text events of the summary-web-browser.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see
        ///    cref="System.EventArgs" />
        ///   instance containing the event data.</param>
        private void summaryWebBrowserStatusTextChanged(object sender, EventArgs e)
        {
            MainHost.Current.MainForm.StatusBarMainText = summaryWebBrowser.WebBrowser.StatusText;
        }

        /// <summary>
        ///   Handles the selected tab change.
        /// </summary>
        /// <param name="tabPage">The new tab page instance.</param>
        private void handleSelectedTabChange(MyXtraTabPage tabPage)
        {
            // _mustCalcs records pages already filled for the current selection, so switching back
            // to such a tab never renders it again. It is cleared only on the next timer tick.
            if (!_ignoreSelectedPageChanged && !_mustCalcs.Contains(tabPage))
            {
                // Canceling without waiting keeps the UI thread responsive. A render still running
                // for the previous tab finishes, but its post-execute step sees IsCanceled and
                // only clears the load icon.
                CancelEnqueuedBackgroundActions(false);

                if (tabPage == overviewTabPage)
                {
                    handleSelectedTabChangeSummaryPage();
                }
                else if (tabPage == detailsTabPage)
                {
                    handleSelectedTabChangeDetailsPage();
                }
                else if (tabPage == dashboardTabPage)
                {
                    handleSelectedTabChangeDashboardPage();
                }
                else
                {
                    throw new ArgumentException();
                }

                // Added only after dispatch succeeds. An unknown page throws first and so is never
                // marked as calculated.
                _mustCalcs.Add(tabPage);
            }
        }

        /// <summary>
        ///   Handles the selected tab change event for the summary page.
        /// </summary>
        private void handleSelectedTabChangeSummaryPage()
        {
            doFillBrowserWithRenderedText(_relativeSummaryFilePath, summaryWebBrowser, overviewTabPage);
        }

        /// <summary>
        ///   Handles the selected tab change event for the details page.
        /// </summary>
        private void handleSelectedTabChangeDetailsPage()
        {
            doFillBrowserWithRenderedText(_relativeDetailsFilePath, detailsWebBrowser, detailsTabPage);
        }

        /// <summary>
        ///   Loads the sources within the specified parameters.
        /// </summary>
        /// <param name="sourceFilePath">The source file path.</param>
        /// <param name="browser">The browser.</param>
        /// <param name="tabPage">The tab page.</param>
        private void doFillBrowserWithRenderedText(string sourceFilePath, ExtendedWebBrowserUserControl browser, MyXtraTabPage tabPage)
        {
            // Skipped while the main form is missing or a project is closing, so no rendering is
            // queued against a project being torn down.
            if (MainHost.Current.MainForm == null || MainHost.Current.MainForm.IsClosingProject)
                return; // Nothing to do when shutting down.

            // A missing template path shows a blank page immediately, without background work.
            if (string.IsNullOrEmpty(sourceFilePath))
            {
                browser.WebBrowser.SafeNavigateToBlankPage();
            }
            else
            {
                // The load icon switcher gets a callback that blanks the browser, marshalled to
                // the browser's UI thread.
                var tpis =
                    new TabPageLoadIconSwitcher(
                        tabPage,
                        () => FormHelper.AsyncInvoke(
                            browser,
                            () => { browser.WebBrowser.SafeNavigateToBlankPage(); }));

                var host = MainHost.Current;
                // The selected holders are read on the UI thread before the work is queued. The
                // background render therefore uses this snapshot even if the selection changes
                // later.
                TreeItemHolderBaseCollection tihs = host.MainForm.MainTree.TreeView.CurrentSelectedItemHolders;

                //
                // Enqueue loading the other sources within the background.
                //
                enqueueBackgroundAction(
                    "Filling browser with rendered text",
                    state1 =>
                        {
                            try
                            {
                                FileInfo sourceFile = host.MakeTemplateFilePath(sourceFilePath);
                                String newText = RenderInterpreter.QuickRender(sourceFile, tihs);

                                var newTextFile = host.WriteTemplateTempFile(newText,
                                    string.Format("content-{0}.html", Guid.NewGuid().ToString("N")));
                                state1.PostExecuteTag = newTextFile;
                            }
                            finally
                            {
                                // MarkAsFinished is reached on success, on failure and in the
                                // foreground steps. Every path is expected to clear the load icon,
                                // even if it is called more than once.
                                tpis.MarkAsFinished();
                            }
                        },
                    state1 =>
                        {
                            LogCentral.Current.LogInfo(string.Format("Inside post-execute method for '{0}'.",
                                                                     state1.Description));
                            // The file is navigated to only when rendering neither threw nor was
                            // canceled. Otherwise only the icon is reset.
                            if (state1.Exception == null && !state1.IsCanceled)
                            {
                                try
                                {
                                    var browser1 = browser.WebBrowser;
                                    FormHelper.AsyncInvoke(
                                        browser1,
                                        () =>
                                            {
                                                try
                                                {
                                                    if (state1.Exception != null)
                                                    {
                                                        browser.WebBrowser.SafeNavigateToBlankPage();
                                                    }
                                                    else if (!state1.IsCanceled)
                                                    {
                                                        // ReSharper disable PossibleNullReferenceException
                                                        var newTextFile = (FileInfo)state1.Tag;
                                                        // ReSharper restore PossibleNullReferenceException

                                                        browser.WebBrowser.SafeNavigateToFile(newTextFile.FullName);
                                                    }
                                                }
                                                finally
                                                {
                                                    tpis.MarkAsFinished();
                                                }
                                            });
                                }
                                finally
                                {
                                    tpis.MarkAsFinished();
                                }
                            }
                            else
                            {
                                tpis.MarkAsFinished();
                            }
                        });
            }
        }

        /// <summary>
        ///   Handles the selected tab change event for the dashboard page.
        /// </summary>
        private void handleSelectedTabChangeDashboardPage()
        {
            if (MainHost.Current.MainForm == null || MainHost.Current.MainForm.IsClosingProject)
                return; // Nothing to do when shutting down.

            // No cancel callback is passed here, unlike for the browsers, so a canceled dashboard
            // load only removes the icon.
            var tpis = new TabPageLoadIconSwitcher(dashboardTabPage, null);
            // The old dashboard is emptied right away, so stale data is not shown while the new
            // data is prepared.
            clearDashboardFast();

            // ReSharper disable RedundantDelegateCreation

            var info = new DashboardFillInformation(MainHost.Current.CurrentProject);
            enqueueBackgroundAction(
                "Filling dashboard",
                state1 =>
                    {
                        try
                        {
                            // Runs on a worker thread and only fills the info object. Controls are
                            // created and refilled later on the UI thread.
                            _tih.FillAndConfigureDashboard(info);
                        }
                        finally
                        {
                            tpis.MarkAsFinished();
                        }
                    },
                state1 =>
                    {
                        // A canceled dashboard fill leaves the cleared dashboard in place and
                        // never reaches checkEnsureDashboard.
                        if (!state1.IsCanceled)
                        {
                            FormHelper.AsyncInvoke(this, () =>
                                {
                                    try
                                    {
                                        checkEnsureDashboard(info);
                                    }
                                    finally
                                    {
                                        tpis.MarkAsFinished();
                                    }
                                });
                        }
                    });

            // ReSharper restore RedundantDelegateCreation
        }

        /// <summary>
        ///   Clears the currently assigned dashboard instance fast using a background task.
        /// </summary>
        private void clearDashboardFast()
        {
            if (dashboardTabPage.Controls.Count > 0 && dashboardTabPage.Controls[0] is IMainWindowRightAreaDashboard)
            {
                ((IMainWindowRightAreaDashboard)dashboardTabPage.Controls[0]).ClearFast();
            }
        }

        /// <summary>
        ///   Makes sure that a dashboard control instance is assigned
        ///   to the dashboard tab page.
        /// </summary>
        /// <param name="info">The information.</param>
        private void checkEnsureDashboard(DashboardFillInformation info)
        {
            // The control is created again when there is none or its type differs from the type
            // the info asks for. A matching control is reused and only refilled.
            if (dashboardTabPage.Controls.Count <= 0)
                createDashboard(info);

            else if (dashboardTabPage.Controls[0].GetType() != info.DashboardControlType)
                createDashboard(info);

            // The cast assumes the page's first control always implements
            // IMainWindowRightAreaDashboard. createDashboard is the only place that adds controls
            // here.
            var dashboard1 = (IMainWindowRightAreaDashboard)dashboardTabPage.Controls[0];
            dashboard1.Refill(dashboardTabPage, info);
        }

        /// <summary>
        ///   Creates the dashboard.
        /// </summary>
        /// <param name="info">The information.</param>
        private void createDashboard(DashboardFillInformation info)
        {
            // The requested type must have a public parameterless constructor and derive from
            // Control.
            var control = (Control)Activator.CreateInstance(info.DashboardControlType);
            control.Dock = DockStyle.Fill;

            // Any previous dashboard control is removed, so Controls[0] is always the current one.
            dashboardTabPage.Controls.Clear();
            dashboardTabPage.Controls.Add(control);
        }

        /// <summary>
        ///   Notifies this control about a changed tree item holder selection.
        /// </summary>
        /// <param name="tih">The item holder.</param>
        /// <param name="type">The type of change.</param>
        public void NotifyTreeSelectionChanged(TreeItemHolderBase tih, TreeSelectionType type)
        {
            _tih = tih;

            // Stop then Start restarts the countdown. Rapid selection changes therefore trigger
            // only one refresh, one hover interval after the last change, and _tih always holds
            // the latest item.
            notifyChangedTimer.Stop();
            notifyChangedTimer.Start();
        }

        /// <summary>
        ///   Handles the Tick event of the notifyChangedTimer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see
        ///    cref="EventArgs" />
        ///   instance containing the event data.</param>
        private void notifyChangedTimerTick(object sender, EventArgs e)
        {
            notifyChangedTimer.Stop();
            // Ignores ticks while no project is loaded, so no background work is queued before or
            // after a project's lifetime.
            if (MainHost.Current.CurrentProject != null && MainHost.Current.CurrentProject.IsLoaded)
            {
                // Layout is suspended so the page removals, insertions and index restore are laid
                // out once in ResumeLayout.
                tabControl.SuspendLayout();
                try
                {
                    _mustCalcs.Clear();
                    // Captured before pages are added or removed, because those changes can move
                    // the selected index.
                    var id = tabControl.SelectedTabPageIndex;
                    {
                        if (_tih == null)
                        {
                            // With nothing selected, a fixed placeholder summary template is shown
                            // and both optional tabs are hidden.
                            _relativeSummaryFilePath = "empty\\main-summary.html";
                            _relativeDetailsFilePath = null;
                            _hasDashboard = false;
                            _hasDetailsTab = false;
                        }
                        else
                        {
                            _relativeSummaryFilePath = _tih.HtmlSummaryTemplateRelativeFilePath;
                            _relativeDetailsFilePath = _tih.HtmlDetailsTemplateRelativeFilePath;
                            _hasDashboard = _tih.HasDashboard;
                            // The details tab needs an item and the project setting. It is also
                            // shown only when a details template path exists, as checked at the
                            // showHideTabPage call.
                            _hasDetailsTab = _tih.Item != null && _tih.Item.Project.Settings.ShowDetailTabs;
                        }
                        // The previous value is saved and restored rather than reset to false, so
                        // an outer caller that set the flag keeps it.
                        bool ivIgnoreSelectedPageChanged = _ignoreSelectedPageChanged;
                        _ignoreSelectedPageChanged = true;
                        try
                        {
                            // Shown or hidden while _ignoreSelectedPageChanged is set. Adding or
                            // removing pages makes XtraTab raise SelectedPageChanged, and those
                            // framework-raised calls must not start a render for a page that is
                            // about to move.
                            showHideTabPage(detailsTabPage, (_hasDetailsTab && !string.IsNullOrEmpty(_relativeDetailsFilePath)), false);
                            showHideTabPage(dashboardTabPage, _hasDashboard, true);
                        }
                        finally
                        {
                            _ignoreSelectedPageChanged = ivIgnoreSelectedPageChanged;
                        }
                        // The one intended render for the new selection. _mustCalcs was cleared
                        // above, so the currently selected page is recalculated even if it was
                        // shown before.
                        handleSelectedTabChange((MyXtraTabPage)tabControl.SelectedTabPage);
                        // Restores the index captured before the details and dashboard pages were
                        // shown or hidden. Inserting the dashboard at position 0 shifts every
                        // other page, so without this the user would land on a different tab after
                        // each selection change.
                        tabControl.SelectedTabPageIndex = id;
                    }
                }
                finally
                {
                    tabControl.ResumeLayout(true);
                }
            }
        }

        /// <summary>
        ///   Shows/Hides the given tab page as specified.
        /// </summary>
        /// <param name="tabPage">The tab page.</param>
        /// <param name="visible">if set to <c>true</c> [visible].</param>
        /// <param name="front">Show tab page as first tab page.</param>
        private void showHideTabPage(MyXtraTabPage tabPage, bool visible, bool front)
        {
            XtraTabPageCollection tabPages = tabControl.TabPages;
            if (visible && !tabPages.Contains(tabPage))
            {
                if (front)
                    tabPages.Insert(0, tabPage);
                else
                    tabPages.Add(tabPage);
            }
            else if (!visible && tabPages.Contains(tabPage))
            {
                try
                {
                    tabPages.Remove(tabPage);
                }
                catch (ThreadPoolCannotCreateWorkItemGroupException ex)
                {
                    LogCentral.Current.LogInfo("Ignoring exception while removing tab page.", ex);
                }
                catch (NullReferenceException ex)
                {
                    LogCentral.Current.LogInfo("Ignoring exception while removing tab page.", ex);
                }
            }
        }

        /// <summary>
        ///   Handles the Load event of the mainAreaControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see
        ///    cref="EventArgs" />
        ///   instance containing the event data.</param>
        private void mainAreaControlLoad(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Optional pages are hidden at load and are shown again only by a timer tick that
                // finds them applicable.
                showHideTabPage(detailsTabPage, false, false);
                showHideTabPage(dashboardTabPage, false, true);
            }
        }

        /// <summary>
        ///   Handles the SelectedPageChanged event of the tabControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see
        ///    cref="DevExpress.XtraTab.TabPageChangedEventArgs" />
        ///   instance containing the event data.</param>
        private void tabControlSelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            handleSelectedTabChange((MyXtraTabPage)tabControl.SelectedTabPage);
        }

        /// <summary>
        ///   Clears this instance.
        /// </summary>
        public void Clear()
        {
            // Hides the optional pages and blanks the summary, but does not cancel queued
            // background work.
            showHideTabPage(detailsTabPage, false, false);
            showHideTabPage(dashboardTabPage, false, true);

            summaryWebBrowser.WebBrowser.SafeNavigateToBlankPage();
        }
    }
}
