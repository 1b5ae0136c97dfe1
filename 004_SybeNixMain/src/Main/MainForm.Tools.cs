/*
 * Menu and ribbon handlers for the main form. Two search dialogs jump to a tree node, falling back
 * to the node's parent. A filter drop-down is built on demand and shows which tree filter is
 * active. Other handlers open settings and tool dialogs, start the report designer, and send
 * backup and update commands through the UI command routing engine. State shared between calls
 * includes the filter drop-down's item links, the update result fields, which stay postponed until
 * a project is loaded, and a bar manager that is created on first use.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraVerticalGrid.Rows;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.CheckUpdate;
using SybeNix.Main.CommandRouting;
using SybeNix.Main.EMail;
using SybeNix.Main.ExternalTools;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.Main.LeftTree;
using SybeNix.Main.Search.ForAll;
using SybeNix.Main.Search.ForTestCases;
using SybeNix.Main.TestUnitsAndCases.QuickStyles;
using SybeNix.Main.Updating.Program;
using SybeNix.Main.UserManagement;
using SybeNix.Runtime.Code.App;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Filtering;
using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
using SybeNix.Runtime.Code.BusinessLogic.Locking;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using ExtendedControlsLibrary.Specialized.MessageBox;

namespace SybeNix.Main.Main
{
	///<summary>
	///   Main form that houses the project tree and everything else.
	///</summary>
	public partial class MainForm : RibbonFormBase, IUICommandRoutingTarget
	{
		/// <summary>
		/// Seeds the search dialog with the first selected object, or null if nothing is selected
		/// or that object is not an IHierarchy. On OK it tries to select the chosen object in the
		/// tree. If that fails, it tries the object's direct parent, and it warns only when neither
		/// can be selected.
		/// </summary>
		private void findToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			using (var f = new SearchForAllForm())
			{
				SybeNix.Runtime.Code.BusinessObjects.Base.DBObjectBaseCollection selected = MainTree.TreeView.CurrentSelectedObjects;
				// An empty selection passes null to Initialize.
				var mySel = selected.Count > 0 ? selected[0] : null;
				f.Initialize(mySel as SybeNix.Runtime.Code.BusinessLogic.Hierarchy.IHierarchy);
				if (f.ShowDialog(this) == DialogResult.OK)
				{
					if (f.ObjectToGoTo != null)
					{
						// A null or empty list means the tree could not locate and select the
						// object.
						var lst = MainTree.TreeView.SelectOneObjectIntelligent(f.ObjectToGoTo);
						if (lst == null || lst.Count == 0)
						{
							if (f.ObjectToGoTo is SybeNix.Runtime.Code.BusinessLogic.Hierarchy.IHierarchy myCheckParent)
							{
								// Only one level up is tried; grandparents are never searched.
								myCheckParent = myCheckParent.ParentHierarchyItem;
								if (myCheckParent != null)
								{
									lst = MainTree.TreeView.SelectOneObjectIntelligent(myCheckParent as SybeNix.Runtime.Code.BusinessObjects.Base.DBObjectBase);
									if (lst != null && lst.Count > 0)
									{
										// Selecting the parent counts as success, so no warning is
										// shown.
										return;
									}
								}
							}
							MyMessageBox.Show(new MyMessageBoxInformation()
							{
								Owner = this,
								Text = SybeNix.Main.Properties.Resources.TreeElementNotLocateable,
								Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
								Buttons = MessageBoxButtons.OK,
								Icon = MessageBoxIcon.Warning
							});
						}
					}
				}
			}
		}

		private void myPersonalProjectSettingsToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			using (var f = new UserProjectSettingsForm())
			{
				f.Fill(MainHost.Current.CurrentProject.Settings.CurrentUser);
				if (f.ShowDialog(this) == DialogResult.OK)
				{
					// Clicking the refresh item programmatically reloads the tree so the new
					// personal settings take effect.
					refreshAllToolStripMenuItem.PerformClick();
				}
			}
		}

		/// <summary>
		/// Keeps the first link and removes all later ones. The drop-down only rebuilds its filter
		/// list when exactly one link remains, so this makes the next opening rebuild it.
		/// </summary>
		private void clearFilterDropDownMenu()
		{
			// For example, 1 kept link plus 3 filter items gives 4 links, and index 1 is removed
			// three times.
			while (filterToolStripDropDownButton.ItemLinks.Count > 1)
			{
				filterToolStripDropDownButton.ItemLinks.RemoveAt(1);
			}

			updateFilterLabel();
		}

		/// <summary>
		/// Caption uses the filter format resource, filled with either the "none" text or the
		/// active filter's name.
		/// </summary>
		private void updateFilterLabel()
		{
			var mySel = MainTree.TreeView.FilterInformation;
			if (mySel == null)
			{
				filterToolStripDropDownButton.Caption = string.Format(SybeNix.Main.Properties.Resources.SR_MainForm_updateFilterLabel_Filter, SybeNix.Main.Properties.Resources.SR_MainForm_updateFilterLabel_None);
			}
			else
			{
				filterToolStripDropDownButton.Caption = string.Format(SybeNix.Main.Properties.Resources.SR_MainForm_updateFilterLabel_Filter, mySel.FilterName);
			}
		}

		private void filterToolStripDropDownButton_DropDownOpening(object sender, EventArgs e)
		{
			// Builds the filter list only when it is empty. Afterwards every opening only syncs
			// the check marks and the remove item.
			if (filterToolStripDropDownButton.ItemLinks.Count == 1)
			{
				var myFilters = MainHost.Current.CurrentProject.FilterManager.AllTreeFilter;
				// With no filters, a single disabled placeholder item is added instead.
				if (myFilters.Count <= 0)
				{
					filterToolStripDropDownButton.ItemLinks.Add(new BarCheckItem()
					{
						Caption = SybeNix.Main.Properties.Resources.SR_MainForm_filterToolStripDropDownButtonDropDownOpening_NoFilterAvailable,
						Enabled = false,
						Visibility = BarItemVisibility.Always
					}).BeginGroup = true;
				}
				else
				{
					// The counter only puts a group separator above the first filter item.
					int i = 0;
					foreach (var f in myFilters)
					{
						var myItem = new BarCheckItem
						{
							Caption = f.FilterName,
							Tag = f,
							Enabled = true,
							Visibility = BarItemVisibility.Always
						};
						myItem.ItemClick += (s, a) =>
						{
							// Reads the filter from the clicked item's Tag, so the handler does
							// not depend on the loop variable.
							var myFilter = (SybeNix.Runtime.Code.BusinessLogic.Filtering.TreeFilterInformation)a.Item.Tag;
							// Refiltering the tree may take a while, so a wait cursor is shown
							// during it.
							using (new WaitCursor(this))
							{
								MainTree.TreeView.SetFilterInformation(myFilter);
								updateFilterLabel();
							}
						};
						var myIt = filterToolStripDropDownButton.ItemLinks.Add(myItem);
						if (i == 0)
						{
							myIt.BeginGroup = true;
						}

						i++;
					}
				}
			}

			// With no active filter, every filter item is unchecked and removal is disabled.
			// Otherwise, an item is checked exactly when its ObjectID matches the active filter's,
			// ignoring case.
			var myFilterInformation = MainTree.TreeView.FilterInformation;
			if (myFilterInformation == null)
			{
				removeFilterToolStripMenuItem.Enabled = false;
				foreach (BarItemLink i in filterToolStripDropDownButton.ItemLinks)
				{
					if (i.Item.Tag is SybeNix.Runtime.Code.BusinessLogic.Filtering.TreeFilterInformation)
					{
						((BarCheckItem)i.Item).Checked = false;
					}
				}
			}
			else
			{
				removeFilterToolStripMenuItem.Enabled = true;
				foreach (BarItemLink i in filterToolStripDropDownButton.ItemLinks)
				{
					if (i.Item.Tag is SybeNix.Runtime.Code.BusinessLogic.Filtering.TreeFilterInformation myInfo)
					{
						((BarCheckItem)i.Item).Checked = string.Compare(myInfo.ObjectID, myFilterInformation.ObjectID, StringComparison.OrdinalIgnoreCase) == 0;
					}
				}
			}
		}

		private void removeFilterToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			// The menu command both refills the tree and persists the cleared filter.
			removeTreeFilter(true, true);
		}

		/// <summary>
		/// The fill and persist flags are passed straight to SetFilterInformation with a null
		/// filter; the label is updated afterwards.
		/// </summary>
		private void removeTreeFilter(bool fill, bool persist)
		{
			MainTree.TreeView.SetFilterInformation(null, fill, persist);
			updateFilterLabel();
		}

		private void toolsToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
		{
			initializeUserToolsMenu(false);
		}

		private void remoteSupportToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			MainHost.Current.ExecuteOnlineCommand("CmdRemoteSupport");
		}

		private void ribbon_ApplicationButtonDoubleClick(object sender, EventArgs e)
		{
			Close();
		}

		private void inviteWebAccessUsersButton_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (EMailConfigurationController.CheckCanUseEMail(this))
			{
				using (var f = new GenerateWebAccessNotificationWizardForm())
				{
					f.ShowDialog(this);
				}
			}
		}

		private void buttonStartReportDesigner_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The report designer executable is expected in the same directory as the entry
			// assembly.
			var myPath = ZetaLongPaths.ZlpPathHelper.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "sybenix-reportdesigner.exe");
			if (File.Exists(myPath))
			{
				var myInfo = new ShellExecuteInformation();
				myInfo.FileName = myPath;
				if (MainHost.Current.CurrentProject.IsLoaded)
				{
					// A loaded project's flat base folder path is passed as a quoted p= argument;
					// otherwise the designer starts without arguments.
					myInfo.Arguments = "p=\"" + MainHost.Current.CurrentProject.BaseFolderPathFlat + "\"";
				}

				myInfo.Execute();
				// Returning here skips the "not found" error below.
				return;
			}

			MyMessageBox.Show(new MyMessageBoxInformation()
			{
				Owner = this,
				Text = SybeNix.Main.Properties.Resources.MainForm_buttonStartReportDesigner_ItemClick_Cannot_start_the_Report_Designer_because_the_application_was_not_found_,
				Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
				Buttons = MessageBoxButtons.OK,
				Icon = MessageBoxIcon.Error
			});
		}

		private void SendEMailButton_ItemClick(object sender, ItemClickEventArgs e)
		{
			EMailSendingController.SendEMail(this);
		}

		private void openProjectsDropDownItem_GetItemData(object sender, EventArgs e)
		{
			// Uses equality on ModifierKeys, so only Shift alone or Control alone reveals the
			// clear button; Shift+Control does not. The MRU list must also be non-empty.
			bool myCanVisible =
				(
					( Control.ModifierKeys == Keys.Shift || Control.ModifierKeys == Keys.Control ) &&
					MainHost.Current.MruController.GetCount() > 0
				);

			buttonClearMruList.SetVisible(myCanVisible);
		}

		private void buttonClearMruList_ItemClick(object sender, ItemClickEventArgs e)
		{
			_mruMenu.Clear();
		}

		private void buttonQuickStyles_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The quick style manager stays locked while the dialog is open. After it closes, the
			// UI is refreshed and the routing engine is told that command states are stale.
			using (MainHost.Current.CurrentProject.LockManager.Lock(MainHost.Current.CurrentProject.QuickManager))
			{
				using (var f = new QuickStylesForm())
				{
					f.ShowDialog(this);
					UpdateUI();
					UICommandRoutingEngine.Current.NotifyStateDirty();
				}
			}
		}

		/// <summary>
		/// If a project is loaded, the result is handled immediately. Otherwise it is stored in the
		/// postponed fields, and a later call overwrites an earlier one.
		/// </summary>
		public void NotifyUpdateAvailable(UpdatePresentCheckResult result, bool forceDialog)
		{
			var mp = MainHost.Current.CurrentProject;
			if (mp != null && mp.IsLoaded)
			{
				handleUpdateAvailable(result, forceDialog);
			}
			else
			{
				_postPonedUpdateAvailableResult = result;
				_postponedForceDialog = forceDialog;
			}
		}

		private void handleUpdateAvailable(UpdatePresentCheckResult result, bool forceDialog)
		{
			// Clears the postponed values first, so a stored result is handled at most once.
			_postPonedUpdateAvailableResult = null;
			_postponedForceDialog = null;
			if (result != null)
			{
				var mp = MainHost.Current.CurrentProject;
				if (mp != null && mp.IsLoaded)
				{
					// The update page group is shown and the result stored when the dialog is
					// forced, when user management is disabled, or when the current user is an
					// administrator.
					if (forceDialog || mp.Settings.IsUserManagementDisabled || (mp.Settings.CurrentUser != null && UserManager.UserHasRole(mp.Settings.CurrentUser, UserRole.Administrator)))
					{
						updateAvailablePageGroup.Visible = true;
						_updateResult = result;
					}

					if (forceDialog)
					{
						// A forced dialog reuses the button handler, passing null for sender and
						// event arguments.
						buttonUpdateAvailable_ItemClick(null, null);
					}
				}
			}
		}

		private void buttonUpdateAvailable_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Uses the result stored by handleUpdateAvailable, not a fresh check.
			ProgramUpdateChecker.Current.HandleUpdatePresentManualClick(_updateResult, false);
		}

		private void buttonCreateBackup_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Backup and update commands are routed with tree iteration, while UpdateReviewButton
			// uses linear iteration.
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.CreateBackup, IterateKind.Tree);
		}

		private void buttonRestoreBackup_ItemClick(object sender, ItemClickEventArgs e)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.RestoreBackup, IterateKind.Tree);
		}

		private void configureBackupToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ConfigureBackup, IterateKind.Tree);
		}

		private void buttonCheckForUpdates_ItemClick(object sender, ItemClickEventArgs e)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.CheckUpdates, IterateKind.Tree);
		}

		public void UpdateReviewButton()
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.RefreshReviewDisplay, IterateKind.Linear);
		}

		public IDXMenuManager GetMenuBarManager()
		{
			// Created on first call and added to the form's components container, so it is
			// disposed along with the form.
			return _menuBarManager ?? (_menuBarManager = new BarManager(this.components));
		}

		private void cannedExternalToolsButton_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Locks the whole current project, not just one manager, while the canned external
			// tools dialog is open.
			using (MainHost.Current.CurrentProject.LockManager.Lock(MainHost.Current.CurrentProject))
			{
				using (var f = new CannedExternalToolsForm())
				{
					f.ShowDialog(this);
				}
			}
		}

		private void buttonFindTestCases_ItemClick(object sender, ItemClickEventArgs e)
		{
			using (var f = new SearchForTestCasesForm())
			{
				SybeNix.Runtime.Code.BusinessObjects.Base.DBObjectBaseCollection selected = MainTree.TreeView.CurrentSelectedObjects;

				// Unlike the general search, this dialog is not seeded with the tree selection;
				// the lookup and parent fallback that follow are the same.
				f.Initialize();
				if (f.ShowDialog(this) == DialogResult.OK)
				{
					if (f.ObjectToGoTo != null)
					{
						var lst = MainTree.TreeView.SelectOneObjectIntelligent(f.ObjectToGoTo);
						if (lst == null || lst.Count == 0)
						{
							if (f.ObjectToGoTo is SybeNix.Runtime.Code.BusinessLogic.Hierarchy.IHierarchy myCheckParent)
							{
								myCheckParent = myCheckParent.ParentHierarchyItem;
								if (myCheckParent != null)
								{
									lst = MainTree.TreeView.SelectOneObjectIntelligent(myCheckParent as SybeNix.Runtime.Code.BusinessObjects.Base.DBObjectBase);
									if (lst != null && lst.Count > 0)
									{
										return;
									}
								}
							}
							MyMessageBox.Show(new MyMessageBoxInformation()
							{
								Owner = this,
								Text = SybeNix.Main.Properties.Resources.TreeElementNotLocateable,
								Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
								Buttons = MessageBoxButtons.OK,
								Icon = MessageBoxIcon.Warning
							});
						}
					}
				}
			}
		}

		/// <summary>
		/// 	Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container, including any lazily created bar manager, is disposed only
			// on the disposing path.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
	}
}
