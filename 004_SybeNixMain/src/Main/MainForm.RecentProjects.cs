/*
 * Builds and maintains the main form's recent-projects menu, and holds two helpers: one handles
 * global keyboard shortcuts, and one hides ribbon items, groups and pages according to GUI
 * visibility settings. MainFormMruController reads the persisted list from
 * MainHost.Current.MruController and rebuilds the menu links between a fixed number of leading and
 * trailing links. Every add, remove or clear goes to the shared MruController first and then
 * rebuilds the menu, so the menu mirrors what is stored. Clicking an entry passes its path,
 * wrapped in MainFormMruMenuClickedEventArgs, to the handler given to the constructor.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using ZetaLongPaths;
using SybeNix.Main.AppHost;
using SybeNix.Main.CommandRouting;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Project.Exporting;
using SybeNix.Main.Project.Settings;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings.Gui;

namespace SybeNix.Main.Main
{
    public partial class MainForm : RibbonFormBase, IUICommandRoutingTarget
    {
        /// <summary>
        /// Handles the Ctrl+Shift shortcuts P (open the project folder), R (start the report
        /// designer) and 1 (open the export wizard); any other key combination does nothing here.
        /// </summary>
        private void handleGlobalKeys(Keys keyData)
        {
            if (keyData == (Keys.P | Keys.Control | Keys.Shift))
            {
                // UpdateUI runs before each action so that project state and button enabled flags
                // are current when they are checked.
                UpdateUI();
                var project = MainHost.Current.CurrentProject;
                if (project == null || !project.IsLoaded)
                    return;
                // Process.Start with a folder path lets the shell open that folder; this happens
                // only when a project is loaded.
                Process.Start(project.BaseFolderPath.FullName);
            }
            else if (keyData == (Keys.R | Keys.Control | Keys.Shift))
            {
                // The shortcut only clicks the report designer button when that button is enabled,
                // so it obeys the same rules as the ribbon.
                UpdateUI();
                if (buttonStartReportDesigner.Enabled)
                    buttonStartReportDesigner.PerformClick();
            }
            else if (keyData == (Keys.D1 | Keys.Control | Keys.Shift))
            {
                UpdateUI();
                // The wizard is modal and owned by this form, and the using block disposes it once
                // the dialog closes.
                using (var frm = new ExportProjectWizardForm())
                    frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Applies the per-element GUI settings to each menu item, button and ribbon page, then
        /// hides empty containers: a group with no visible item link is hidden, and a page with no
        /// visible group is hidden.
        /// </summary>
        private void updateButtonVisbilities()
        {
            GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(openProjectsDropDownItem, GuiElement.TlbFileOpenProject);
            GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(closeCurrentProjectToolStripMenuItem, GuiElement.TlbFileCloseProject);
            GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(buttonCreateNewProject, GuiElement.TlbFileCreateNewProject);
            GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(findSubMenu, GuiElement.TlbViewFind);
            GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(findToolStripMenuItem, GuiElement.TlbViewFind);
            GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(buttonFindTestCases, GuiElement.TlbViewFind);
            GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(userToolsBarSubMenuItem, GuiElement.TlbUsers);
            GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(onlineManualToolStripButton, GuiElement.TlbOverviewOnline);
            GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(filterToolStripDropDownButton, GuiElement.TlbViewFilter);
            GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(SendEMailButton, GuiElement.TlbViewSendEmailToSupport);
            GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(projectSettingsToolStripMenuItem, GuiElement.TlbProject);
            GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(myPersonalProjectSettingsToolStripMenuItem, GuiElement.TlbProjectMyPersonalProjectSettings);
            GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(inviteWebAccessUsersButton, GuiElement.TlbProjectInviteWebAccessUsers);
            GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(optionsToolStripMenuItem, GuiElement.TlbOptions);
            GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(showStartupCenterToolStripMenuItem, GuiElement.TlbViewStartupCenter);
            GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(licensingToolStripMenuItem, GuiElement.TlbViewLicensing);
            GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(remoteSupportToolStripMenuItem, GuiElement.TlbViewRemoteSupport);
            GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(infoToolStripMenuItem, GuiElement.TlbViewInfo);
            GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(buttonStartReportDesigner, GuiElement.TlbReport);
            GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(startRibbonPage, GuiElement.RbbBeginPage);
            GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(manageRibbonPage, GuiElement.RbbManagePage);
            GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(helpRibbonPage, GuiElement.RbbHelpPage);
            GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(buttonBackup, GuiElement.TlbFileBackup);
            GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(buttonCheckForUpdates, GuiElement.TlbViewCheckForUpdates);
            GuiSettingsMainMenuVisibilityApplier.ApplyGuiVisiblity(cannedExternalToolsButton, GuiElement.TlbExternalTools);

            // This pass only hides groups and pages and does not set them visible again, so it
            // depends on the item visibilities applied just above.
            foreach (RibbonPage page in ribbon.Pages)
            {
                int pageVisibleGroupCount = 0;
                foreach (RibbonPageGroup group in page.Groups)
                {
                    // A group counts as empty when none of its item links is visible, even if it
                    // holds links.
                    int count = group.ItemLinks.Count(link => link.Visible);
                    if (count <= 0)
                    {
                        group.Visible = false;
                    }
                    if (group.Visible)
                    {
                        pageVisibleGroupCount++;
                    }
                }
                // Example: a page with two groups, each with every link hidden, ends with
                // pageVisibleGroupCount 0 and is hidden.
                if (pageVisibleGroupCount <= 0)
                {
                    page.Visible = false;
                }
            }
        }
    }

    /// <summary>
    /// Keeps the recent-projects submenu in sync with the persisted list, leaving a fixed number of
    /// leading and trailing links untouched around the generated file entries.
    /// </summary>
    internal class MainFormMruController
    {
        private readonly BarSubItem _barSubRecentProjects;
        private readonly int _keepFirstItemCount;
        private readonly int _keepLastCount;
        /// <summary>
        /// Called with the clicked menu item as sender when an entry with a non-empty path is
        /// clicked.
        /// </summary>
        private readonly MainFormMruMenuClickedEventHandler _mruMenuClicked;

        /// <summary>
        /// The menu is filled during construction, so the submenu must already hold its fixed
        /// leading and trailing links.
        /// </summary>
        public MainFormMruController(BarSubItem barSubRecentProjects, MainFormMruMenuClickedEventHandler mruMenuClicked, int keepFirstItemCount, int keepLastCount)
        {
            _barSubRecentProjects = barSubRecentProjects;
            _mruMenuClicked = mruMenuClicked;
            _keepFirstItemCount = keepFirstItemCount;
            _keepLastCount = keepLastCount;
            loadMruFileProjects();
        }

        /// <summary>
        /// Removes the previously generated entries and inserts one button per stored path between
        /// the leading and trailing links.
        /// </summary>
        private void loadMruFileProjects()
        {
            if (_keepFirstItemCount + _keepLastCount > 0)
            {
                // Removes links just after the leading block until only the kept ones remain; for
                // example, with keepFirst 2, keepLast 1 and 6 links, indices 2 are removed three
                // times, leaving 3 links.
                while (_barSubRecentProjects.ItemLinks.Count - _keepLastCount > _keepFirstItemCount)
                {
                    _barSubRecentProjects.ItemLinks.RemoveAt(_keepFirstItemCount);
                }

                // After the loop above the count is already at most keepFirst plus keepLast, so
                // this check removes trailing links only when there are more than that.
                for (int i = 0; i < _keepLastCount; i++)
                {
                    if (_barSubRecentProjects.ItemLinks.Count > _keepFirstItemCount + _keepLastCount)
                    {
                        _barSubRecentProjects.ItemLinks.RemoveAt(_barSubRecentProjects.ItemLinks.Count - 1);
                    }
                }
            }
            else
            {
                // With no links to keep, every link is removed and the menu holds only the
                // generated entries.
                _barSubRecentProjects.ItemLinks.Clear();
            }

            var projectFiles = MainHost.Current.MruController.coreLoadMruProjectFiles();
            if (projectFiles.Length != 0)
            {
                // The submenu is shown and enabled only when the stored list is non-empty; an
                // empty list leaves its current state as it is.
                _barSubRecentProjects.Visibility = BarItemVisibility.Always;
                _barSubRecentProjects.Enabled = true;
                int i = 0;
                foreach (var pd in projectFiles)
                {
                    var mruProjectFilePath = pd;
                    // Entries whose file-name part is blank after trailing whitespace is trimmed
                    // get no menu item.
                    var filename = ZlpPathHelper.GetFileNameFromFilePath(mruProjectFilePath.TrimEnd());
                    if (string.IsNullOrWhiteSpace(filename))
                        continue;

                    // The full path goes in Tag, which the click handler reads back, and in the
                    // tooltip; the caption shows only the file name.
                    var bbi = new BarButtonItem
                    {
                        Caption = filename,
                        SuperTip = createToolTip(mruProjectFilePath),
                        Tag = mruProjectFilePath,
                        Enabled = true,
                        Visibility = BarItemVisibility.Always,
                    };
                    bbi.ItemClick += bbi_ItemClick2;
                    // Inserting at Count minus keepLast places each entry after the ones already
                    // added and before the trailing links, which keeps the stored order.
                    var link = _barSubRecentProjects.ItemLinks.Insert(_barSubRecentProjects.ItemLinks.Count - _keepLastCount, bbi);
                    // i counts only the entries actually added, so the separator goes above the
                    // first shown entry even when earlier paths were skipped.
                    if (i == 0)
                        link.BeginGroup = true;
                    ++i;
                }
            }
        }

        /// <summary>
        /// Builds a tooltip that shows the file name as its title and the full path below it, at
        /// most 400 pixels wide.
        /// </summary>
        private static SuperToolTip createToolTip(string file)
        {
            return new SuperToolTip
            {
                MaxWidth = 400,
                Items =
                {
                    new ToolTipTitleItem
                    {
                        Text = ZlpPathHelper.GetFileNameFromFilePath(file.TrimEnd()),
                    },
                    new ToolTipItem
                    {
                        Text = file,
                    },
                }
            };
        }

        private void bbi_ItemClick2(object sender, ItemClickEventArgs e)
        {
            string projectFile = (string)e.Item.Tag;
            // A non-empty path is forwarded to the owner's handler; otherwise the entry is passed
            // to the shared controller for removal.
            if (!string.IsNullOrEmpty(projectFile))
                _mruMenuClicked(sender, new MainFormMruMenuClickedEventArgs(projectFile));
            else
                MainHost.Current.MruController.RemoveMruProjectFile(new ZlpFileOrDirectoryInfo(projectFile));
        }

        /// <summary>
        /// Each of these three methods changes the persisted list first and then rebuilds the menu
        /// from storage.
        /// </summary>
        public void AddFile(ZlpFileOrDirectoryInfo file)
        {
            MainHost.Current.MruController.addMruProjectFile(file);
            loadMruFileProjects();
        }

        public void RemoveFile(ZlpFileOrDirectoryInfo path)
        {
            MainHost.Current.MruController.RemoveMruProjectFile(path);
            loadMruFileProjects();
        }

        public void Clear()
        {
            MainHost.Current.MruController.Clear();
            loadMruFileProjects();
        }
    }

    public class MainFormMruMenuClickedEventArgs : EventArgs
    {
        private readonly string _path;

        public MainFormMruMenuClickedEventArgs(string path)
        {
            _path = path;
        }

        /// <summary>
        /// A new ZlpFileOrDirectoryInfo is created from the stored string each time Path is read.
        /// </summary>
        public ZlpFileOrDirectoryInfo Path => new ZlpFileOrDirectoryInfo(_path);
    }
}
