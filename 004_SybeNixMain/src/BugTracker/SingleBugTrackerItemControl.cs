/*
 * A DevExpress WinForms control that shows the issue ID linked to one test result and lets the
 * user choose whether storing that result files an issue in the bug tracker. Initialize sets the
 * result item, NotifyLoaded fills BugTrackerItem and the read-only ID box from the module's
 * related item, and NotifyTestResultChanged presets the checkbox. NotifyStored extracts summary,
 * description and attachments, optionally lets the user edit them in a dialog, then adds or
 * updates the issue under a progress window. The popup menu opens the issue, project or tracker
 * pages, with buttons enabled by updateUI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using ExtendedControlsLibrary.Skinning.CustomCheckEdit;
using ExtendedControlsLibrary.Skinning.CustomDropDownButton;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using MoreLinq;
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.Main.AppHost;
using SybeNix.Main.BugTracker.Settings.PropertyGridProviderWrapper;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.Progress;
using SybeNix.Runtime.Code.BusinessLogic.Attachments;
using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
using SybeNix.BugTrackerRuntime;
using SybeNix.BugTrackerRuntime.BusinessLogic;
using SybeNix.BugTrackerRuntime.BusinessObjects;
using SybeNix.BugTrackerRuntime.BusinessObjectProperties;
using BugTrackerPropertyGridProviderBase = SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider.BugTrackerPropertyGridProviderBase;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;

namespace SybeNix.Main.BugTracker
{
	/// <summary>
	///     Einzelner Bug-Tracker-Eintrag für ein Ergebnis
	/// </summary>
	public class SingleBugTrackerItemControl : ExtendedUserControlBase, ISinglePlannedTestCaseResultItemControl
	{
		/// <summary>
		/// Item passed to the module for URL lookups and issue creation; set by Initialize and
		/// replaced by every NotifyStored call.
		/// </summary>
		private IBugTrackerAware _resultItem;

		private IContainer components;
		private MyCheckEdit automaticallyAddToBugTrackerCheckBox;
		private MyTextEdit bugTrackerIDTextBox;
		private BarManager barManager;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private PopupMenu popupMenu;
		private MyDropDownButton buttonMenu;
		private BarButtonItem buttonOpenBug;
		private BarButtonItem buttonOpenProject;
		private BarButtonItem buttonOpenBugTracker;

		public SingleBugTrackerItemControl()
		{
			InitializeComponent();
		}

		/// <summary>
		///     Bug-Tracker-Eintrag
		/// </summary>
		public BugTrackerItem BugTrackerItem { get; set; }

		/// <summary>
		///     Wird automatisch ein Fehler-Eintrag angelegt
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool WantAutomaticallyAddToBugTracker
		{
			get { return automaticallyAddToBugTrackerCheckBox.Checked; }
			set { automaticallyAddToBugTrackerCheckBox.Checked = value; }
		}

		/// <summary>
		///     ID des Bugs im Bug-Tracker
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int BugTrackerID
		{
			// The text is trimmed before conversion; updateUI treats any result of 0 or less as
			// having no bug.
			get { return ConvertHelper.ToInt32(bugTrackerIDTextBox.Text.Trim()); }
			// Values of 0 or below leave the box empty rather than showing "0"; invariant culture
			// writes 1234 as "1234" with no group separator.
			set { bugTrackerIDTextBox.Text = value <= 0 ? string.Empty : value.ToString(CultureInfo.InvariantCulture); }
		}

		public void Initialize(IBugTrackerAware ptcri)
		{
			_resultItem = ptcri;
		}

		/// <summary>
		/// Recomputes the three menu buttons from the current ID and the module's URLs, so it runs
		/// on load, on text or check changes and just before the popup opens.
		/// </summary>
		private void updateUI()
		{
			var haveBugNo = BugTrackerID > 0;
			buttonOpenBug.Enabled = haveBugNo;

			string startPageUrl = MainHost.Current.BugTrackerModule.GetBugTrackerStartPageUrl();
			buttonOpenBugTracker.Enabled = !string.IsNullOrEmpty(startPageUrl);

			startPageUrl = MainHost.Current.BugTrackerModule.GetProjectStartPageUrl(_resultItem);
			buttonOpenProject.Enabled = !string.IsNullOrEmpty(startPageUrl);
		}

		private void bugTrackerIDTextBox_TextChanged(object sender, EventArgs e)
		{
			updateUI();
		}

		private void automaticallyAddToBugTrackerCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			updateUI();
		}

		private void BugTrackerHistoryItemControl_Load(object sender, EventArgs e)
		{
			// Skips the MainHost lookups while the control is hosted in the designer.
			if (DesignMode)
			{
				return;
			}

			updateUI();
		}

		public void NotifyTestResultChanged(TestResult testResult)
		{
			// With no result there is nothing to file, so the checkbox is cleared.
			if (testResult == null)
			{
				WantAutomaticallyAddToBugTracker = false;
				return;
			}

			var resultPlugInInformation = (TestResultPropertyGridProvider) MainHost.Current.BugTrackerModule.GetPropertyGridProvider(testResult);
			// Otherwise the default comes from the result's provider, which must be a
			// TestResultPropertyGridProvider for the cast to succeed.
			WantAutomaticallyAddToBugTracker = resultPlugInInformation.IsAddToBugTrackingCheckBoxCheckedByDefault;
		}

		public void NotifyStored(IBugTrackerAware plannedTestCaseResultItem)
		{
			_resultItem = plannedTestCaseResultItem;
			// No item, or an empty one, means a new issue is added; otherwise the existing item is
			// updated.
			var isNew = (BugTrackerItem == null) || BugTrackerItem.IsEmpty;

			BugTrackerPropertyGridProviderBase resultConnectorExtraInformation = MainHost.Current.BugTrackerModule.GetPropertyGridProvider(_resultItem);

			string summary;
			string description;
			AttachmentCollection attachments;
			// These extracted values are what the dialog is prefilled with and what is sent when
			// no dialog is used.
			MainHost.Current.BugTrackerModule.ExtractInformation(_resultItem, out summary, out description, out attachments);

			// With the box unchecked nothing is sent; only _resultItem changes.
			if (WantAutomaticallyAddToBugTracker)
			{
				var projectConnectorExtraInformation = (ProjectPropertyGridProvider) MainHost.Current.BugTrackerModule.GetPropertyGridProvider(_resultItem.Project);

				var advancedSettings = resultConnectorExtraInformation.LookupBugTrackerAdvancedSettings();

				var showAddForm = true;
				if (projectConnectorExtraInformation.BugTrackerUseFormToEnterBug)
				{
					using (var eaibf = new EditBugTrackerItemForm())
					{
						var fields = resultConnectorExtraInformation.LookupBugEnteringFieldInfos();
						eaibf.SetAdvancedSettings(isNew, advancedSettings, fields, summary, description, attachments);
						// OK replaces all four values with the edited ones; cancelling sets
						// showAddForm to false so no issue is sent at all.
						if (eaibf.ShowDialog(this) == DialogResult.OK)
						{
							advancedSettings = eaibf.GetAdvancedSettings();
							summary = eaibf.GetSummary();
							description = eaibf.GetDescription();
							attachments = eaibf.GetAttachments();
						}
						else
						{
							showAddForm = false;
						}
					}
				}

				if (showAddForm)
				{
					//Warteform erzeugen
					AttachmentCollection autoUploadAttachments = new AttachmentCollection();
					// Attachments go out only when the project uploads without the form or uses
					// the form; otherwise an empty collection is passed.
					if (projectConnectorExtraInformation.BugTrackerUploadAttachmentsWithoutBugEnterForm
						|| projectConnectorExtraInformation.BugTrackerUseFormToEnterBug)
					{
						autoUploadAttachments = attachments;
					}

					var parameters = new BackgroundWorkerLongProgressGuiParameters();
					parameters.OwnerForm = this;
					// The lambda captures the values as they stand after the dialog; the update
					// path passes BugTrackerItem and the description but not the summary.
					parameters.Worker = (a, b) =>
					{
						if (isNew)
						{
							MainHost.Current.BugTrackerModule.DoAddBugTrackerItem(_resultItem, summary, description, autoUploadAttachments, advancedSettings);
						}
						else
						{
							MainHost.Current.BugTrackerModule.DoUpdateBugTrackerItem(BugTrackerItem, description, autoUploadAttachments, advancedSettings);
						}
					};
					parameters.CancellationMode = ProgressCancellationMode.NotCancelable;
					parameters.Text = Properties.Resources.AddingIssue;

					// The progress object is only constructed from the parameters and disposed at
					// once; nothing is read back and the ID box is not refreshed here.
					using (new BackgroundWorkerLongProgressGui(parameters))
					{
					}
				}
			}
		}

		public void NotifyLoaded(PlannedTestCaseResultItem plannedTestCaseResultItem)
		{
			// The module's value for RelatedItem is cast to a collection, and only its first item
			// is kept.
			var data = (BugTrackerItemCollection) MainHost.Current.BugTrackerModule.GetDiscreteValue(DiscreteBugTrackerItem.RelatedItem, plannedTestCaseResultItem);
			BugTrackerItem = data.GetFirstOrDefault();
			// A missing item gives ID 0, which empties the box and disables the open-bug button.
			BugTrackerID = BugTrackerItem == null ? 0 : BugTrackerItem.IssueID;
		}

		private void buttonOpenBug_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Re-checks Enabled so a click without an issue ID opens nothing; an empty URL is
			// likewise ignored.
			if (buttonOpenBug.Enabled)
			{
				var url = MainHost.Current.BugTrackerModule.GetBugTicketUrl(BugTrackerID, null, _resultItem);
				if (!string.IsNullOrEmpty(url))
				{
					MainHost.Current.ShellExecute(url);
				}
			}
		}

		private void buttonOpenProject_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			var url = MainHost.Current.BugTrackerModule.GetProjectStartPageUrl(_resultItem);
			if (!string.IsNullOrEmpty(url))
			{
				MainHost.Current.ShellExecute(url);
			}
		}

		private void buttonOpenBugTracker_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			var url = MainHost.Current.BugTrackerModule.GetBugTrackerStartPageUrl();
			if (!string.IsNullOrEmpty(url))
			{
				MainHost.Current.ShellExecute(url);
			}
		}

		/// <summary>
		/// Refreshes button states right before the menu shows, since URLs may have changed since
		/// load.
		/// </summary>
		private void popupMenu_BeforePopup(object sender, CancelEventArgs e)
		{
			updateUI();
		}

		protected override void Dispose(bool disposing)
		{
			// components owns barManager and popupMenu, so disposing it releases them too.
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Bar item IDs 6 to 8 stay below MaxItemId 9; the ID box is read-only, so its text changes
		/// only through BugTrackerID.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			var resources = new ComponentResourceManager(typeof(SingleBugTrackerItemControl));
			automaticallyAddToBugTrackerCheckBox = new MyCheckEdit();
			bugTrackerIDTextBox = new MyTextEdit();
			barManager = new BarManager(components);
			barDockControlTop = new BarDockControl();
			barDockControlBottom = new BarDockControl();
			barDockControlLeft = new BarDockControl();
			barDockControlRight = new BarDockControl();
			buttonOpenBug = new BarButtonItem();
			buttonOpenProject = new BarButtonItem();
			buttonOpenBugTracker = new BarButtonItem();
			popupMenu = new PopupMenu(components);
			buttonMenu = new MyDropDownButton();
			((ISupportInitialize) automaticallyAddToBugTrackerCheckBox.Properties).BeginInit();
			((ISupportInitialize) bugTrackerIDTextBox.Properties).BeginInit();
			((ISupportInitialize) barManager).BeginInit();
			((ISupportInitialize) popupMenu).BeginInit();
			SuspendLayout();

			// automaticallyAddToBugTrackerCheckBox
			resources.ApplyResources(automaticallyAddToBugTrackerCheckBox, "automaticallyAddToBugTrackerCheckBox");
			automaticallyAddToBugTrackerCheckBox.Name = "automaticallyAddToBugTrackerCheckBox";
			automaticallyAddToBugTrackerCheckBox.Properties.Appearance.Font = (Font) resources.GetObject("automaticallyAddToBugTrackerCheckBox.Properties.Appearance.Font");
			automaticallyAddToBugTrackerCheckBox.Properties.Appearance.Options.UseFont = true;
			automaticallyAddToBugTrackerCheckBox.Properties.AutoWidth = true;
			automaticallyAddToBugTrackerCheckBox.Properties.Caption = resources.GetString("automaticallyAddToBugTrackerCheckBox.Properties.Caption");
			automaticallyAddToBugTrackerCheckBox.CheckedChanged += automaticallyAddToBugTrackerCheckBox_CheckedChanged;

			// bugTrackerIDTextBox
			bugTrackerIDTextBox.Bold = false;
			resources.ApplyResources(bugTrackerIDTextBox, "bugTrackerIDTextBox");
			bugTrackerIDTextBox.Name = "bugTrackerIDTextBox";
			bugTrackerIDTextBox.Properties.Appearance.Font = (Font) resources.GetObject("bugTrackerIDTextBox.Properties.Appearance.Font");
			bugTrackerIDTextBox.Properties.Appearance.Options.UseFont = true;
			bugTrackerIDTextBox.Properties.NullValuePrompt = resources.GetString("bugTrackerIDTextBox.Properties.NullValuePrompt");
			bugTrackerIDTextBox.Properties.ReadOnly = true;
			bugTrackerIDTextBox.TextChanged += bugTrackerIDTextBox_TextChanged;

			// barManager
			barManager.DockControls.Add(barDockControlTop);
			barManager.DockControls.Add(barDockControlBottom);
			barManager.DockControls.Add(barDockControlLeft);
			barManager.DockControls.Add(barDockControlRight);
			barManager.Form = this;
			barManager.Items.AddRange(new BarItem[] { buttonOpenBug, buttonOpenProject, buttonOpenBugTracker });
			barManager.MaxItemId = 9;

			// barDockControlTop
			barDockControlTop.CausesValidation = false;
			resources.ApplyResources(barDockControlTop, "barDockControlTop");
			barDockControlTop.Manager = barManager;

			// barDockControlBottom
			barDockControlBottom.CausesValidation = false;
			resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
			barDockControlBottom.Manager = barManager;

			// barDockControlLeft
			barDockControlLeft.CausesValidation = false;
			resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
			barDockControlLeft.Manager = barManager;

			// barDockControlRight
			barDockControlRight.CausesValidation = false;
			resources.ApplyResources(barDockControlRight, "barDockControlRight");
			barDockControlRight.Manager = barManager;

			// buttonOpenBug
			resources.ApplyResources(buttonOpenBug, "buttonOpenBug");
			buttonOpenBug.Id = 6;
			buttonOpenBug.Name = "buttonOpenBug";
			buttonOpenBug.ItemClick += buttonOpenBug_ItemClick;

			// buttonOpenProject
			resources.ApplyResources(buttonOpenProject, "buttonOpenProject");
			buttonOpenProject.Id = 7;
			buttonOpenProject.Name = "buttonOpenProject";
			buttonOpenProject.ItemClick += buttonOpenProject_ItemClick;

			// buttonOpenBugTracker
			resources.ApplyResources(buttonOpenBugTracker, "buttonOpenBugTracker");
			buttonOpenBugTracker.Id = 8;
			buttonOpenBugTracker.Name = "buttonOpenBugTracker";
			buttonOpenBugTracker.ItemClick += buttonOpenBugTracker_ItemClick;

			// popupMenu
			popupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(buttonOpenBug),
				new LinkPersistInfo(buttonOpenProject, true),
				new LinkPersistInfo(buttonOpenBugTracker)
			});
			popupMenu.Manager = barManager;
			popupMenu.Name = "popupMenu";
			popupMenu.BeforePopup += popupMenu_BeforePopup;

			// buttonMenu
			resources.ApplyResources(buttonMenu, "buttonMenu");
			buttonMenu.Appearance.Font = (Font) resources.GetObject("buttonMenu.Appearance.Font");
			buttonMenu.Appearance.Options.UseFont = true;
			buttonMenu.DropDownArrowStyle = DropDownArrowStyle.Hide;
			buttonMenu.DropDownControl = popupMenu;
			buttonMenu.Image = (Image) resources.GetObject("buttonMenu.Image");
			buttonMenu.ImageLocation = ImageLocation.MiddleCenter;
			buttonMenu.Name = "buttonMenu";

			// SingleBugTrackerItemControl
			Appearance.BackColor = (Color) resources.GetObject("SingleBugTrackerItemControl.Appearance.BackColor");
			Appearance.Font = (Font) resources.GetObject("SingleBugTrackerItemControl.Appearance.Font");
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(buttonMenu);
			Controls.Add(automaticallyAddToBugTrackerCheckBox);
			Controls.Add(bugTrackerIDTextBox);
			Controls.Add(barDockControlLeft);
			Controls.Add(barDockControlRight);
			Controls.Add(barDockControlBottom);
			Controls.Add(barDockControlTop);
			resources.ApplyResources(this, "$this");
			Name = "SingleBugTrackerItemControl";
			Load += BugTrackerHistoryItemControl_Load;
			((ISupportInitialize) automaticallyAddToBugTrackerCheckBox.Properties).EndInit();
			((ISupportInitialize) bugTrackerIDTextBox.Properties).EndInit();
			((ISupportInitialize) barManager).EndInit();
			((ISupportInitialize) popupMenu).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
