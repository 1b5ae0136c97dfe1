/*
 * A WinForms control shows the bug-tracker ticket linked to one planned test case result item and
 * decides whether saving that item should create or update a ticket. NotifyLoaded looks up the
 * stored ticket and writes its issue ID into a read-only text box. Each change of that text or of
 * the checkbox calls updateUI, which enables the menu entries from the ID and from URLs supplied
 * by the host's bug-tracker module. NotifyStored later gathers summary, description and
 * attachments and, if the checkbox is ticked, optionally shows an edit dialog before adding or
 * updating the ticket. The URL lookups and the ticket calls read _resultItem, which only
 * Initialize and NotifyStored assign.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning.CustomCheckEdit;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.Main.Code.App;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.UI.BugTracker.Base;
using SybeNix.Main.UI.BugTracker.Settings.PropertyGridProviderWrapper;
using SybeNix.Main.UI.Helper;
using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
using SybeNix.Runtime.Code.BusinessObjectProperties.BugTracker;
using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
using SybeNix.Main.UI.Helper.Base;

namespace SybeNix.Main.UI.BugTracker
{
    /// <summary>
    /// Kontroll als Darstellung eines Bug-Tracker-Tickets zu einem Testergebnis.
    /// </summary>
    public class SingleBugTrackerItemControl : ExtendedUserControlBase, SybeNix.Runtime.Code.BusinessObjects.BugTracker.ISinglePlannedTestCaseResultItemControl
    {
        private IContainer components;
        private MyCheckEdit automaticallyAddToBugTrackerCheckBox;
        private MyTextEdit bugTrackerIDTextBox;
        private SplitButton splitButton1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem openbugInBugTrackerToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem openBugTrackerStartPageToolStripMenuItem;
        private ToolStripMenuItem openprojectStartPageToolStripMenuItem;

        public SingleBugTrackerItemControl()
        {
            InitializeComponent();

            // Styling the context menu is skipped in the designer and runs only at runtime.
            if (!DesignMode)
            {
                SybeNix.Main.UI.Helper.Base.ExtendedFormBase.ApplyFontToContextMenuStrip(contextMenuStrip1);
            }
        }

        /// <summary>
        /// Set by Initialize and NotifyStored, and passed to every URL lookup and to ticket
        /// creation.
        /// </summary>
        private PlannedTestCaseResultItem _resultItem;

        /// <summary>
        /// NotifyLoaded sets this to the first stored ticket, or null if there is none; null or
        /// IsEmpty makes NotifyStored create a new ticket instead of updating this one.
        /// </summary>
        public BugTrackerItem BugTrackerItem
        {
            get;set;
        }

        /// <summary>
        /// Ja, wenn im TestResult (für die Test-Ergebnisse) diese automatische
        /// Zuordnung auf min. Fehler automatisch gewünscht ist, nein sonst.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool WantAutomaticallyAddToBugTracker
        {
            get
            {
                return this.automaticallyAddToBugTrackerCheckBox.Checked;
            }
            set
            {
                this.automaticallyAddToBugTrackerCheckBox.Checked = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int BugTrackerID
        {
            get
            {
                // The trimmed text box content is converted by the ToInt32 extension; an empty box
                // is the normal state when there is no ticket.
                return bugTrackerIDTextBox.Text.Trim().ToInt32();
            }
            set
            {
                // Zero or negative clears the box so that its NullValuePrompt shows, e.g. 0 gives
                // an empty box and 42 gives "42"; the change raises TextChanged, which refreshes
                // the menu through updateUI.
                this.bugTrackerIDTextBox.Text = (value <= 0) ? String.Empty : value.ToString(CultureInfo.InvariantCulture);
            }
        }

        public void Initialize(PlannedTestCaseResultItem ptcri)
        {
            _resultItem = ptcri;
        }

        private void updateUI()
        {
            // Only a positive ID can open a ticket page, so the first menu entry is disabled while
            // the box is empty.
            bool idOk = (this.BugTrackerID > 0);

            openbugInBugTrackerToolStripMenuItem.Enabled = idOk;

            string url = SybeNix.Main.Code.AppHost.Host.Current.BugTrackerModule.GetBugTrackerStartPageUrl();
            openBugTrackerStartPageToolStripMenuItem.Enabled = !string.IsNullOrEmpty(url);

            // The project page depends on the current result item, while the tracker start page
            // above needs no item.
            url = SybeNix.Main.Code.AppHost.Host.Current.BugTrackerModule.GetProjectStartPageUrl(_resultItem);
            openprojectStartPageToolStripMenuItem.Enabled = !string.IsNullOrEmpty(url);
        }

        // Ticket öffnen
        private void buttonGotoBugTracker_Click(object sender, EventArgs e)
        {
            // The split button's main click also lands here, and the button itself is never
            // disabled, so the menu item's Enabled flag is the guard against opening a ticket
            // without an ID.
            if (openbugInBugTrackerToolStripMenuItem.Enabled)
            {
                // The module builds the ticket URL from the ID and the result item; an empty URL
                // means nothing is opened.
                string url = ((Host)Host.Current).BugTrackerModule.GetBugTicketUrl(BugTrackerID, _resultItem);
                if (!string.IsNullOrEmpty(url))
                {
                    ((Host)Host.Current).ShellExecute(url);
                    return;
                }
            }
        }

        private void openprojectStartPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string url = ((Host)Host.Current).BugTrackerModule.GetProjectStartPageUrl(_resultItem);
            if (!string.IsNullOrEmpty(url))
            {
                Host.Current.ShellExecute(url);
                return;
            }
        }

        private void buttonGotoBugTrackerWebsite_Click(object sender, EventArgs e)
        {
            string url = ((Host)Host.Current).BugTrackerModule.GetBugTrackerStartPageUrl();
            if (!string.IsNullOrEmpty(url))
            {
                Host.Current.ShellExecute(url);

                return;
            }
        }

        private void bugTrackerIDTextBox_TextChanged(object sender, EventArgs e)
        {
            this.updateUI();
        }

        private void automaticallyAddToBugTrackerCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.updateUI();
        }

        private void BugTrackerHistoryItemControl_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where the host and its bug-tracker module are not queried.
            if (!DesignMode)
            {
                updateUI();
            }
        }

        public void NotifyTestResultChanged(TestResult testResult)
        {
            // Without a test result the checkbox is cleared, so NotifyStored will not touch the
            // tracker.
            if (testResult == null)
            {
                WantAutomaticallyAddToBugTracker = false;
                return;
            }

            // The checkbox default comes from the test result's settings; the cast assumes the
            // module returns a TestResultPropertyGridProvider here.
            TestResultPropertyGridProvider propertyGridProvider = (TestResultPropertyGridProvider)Host.Current.BugTrackerModule.
                GetPropertyGridProvider(testResult);
            WantAutomaticallyAddToBugTracker = propertyGridProvider.
                IsAddToBugTrackingCheckBoxCheckedByDefault;
        }

        public void NotifyStored(PlannedTestCaseResultItem plannedTestCaseResultItem)
        {
            this._resultItem = plannedTestCaseResultItem;

            // No linked ticket, or an empty one, means the item will be added as a new ticket;
            // otherwise the existing one is updated.
            bool neuesTicket = (BugTrackerItem == null || BugTrackerItem.IsEmpty);

            var propertyGridProvider = (PlannedTestCaseResultItemPropertyGridProvider)Host.Current.BugTrackerModule.GetPropertyGridProvider(_resultItem);

            string summary, description; 
            SybeNix.Runtime.Code.BusinessObjects.Attachments.AttachmentCollection attachments;

            // Summary, description and attachments are extracted even when the checkbox is off,
            // though only the branch below uses them.
            Host.Current.BugTrackerModule.ExtractInformation(
                _resultItem,
                out summary, out description, out attachments);

            // wenn Ticket in Tracker legen gewünscht ist...
            if (WantAutomaticallyAddToBugTracker)
            {
                ProjectPropertyGridProvider projectPropertyGridProvider = (ProjectPropertyGridProvider)Host.Current.BugTrackerModule.
                    GetPropertyGridProvider(_resultItem.Project);

                var settings = propertyGridProvider.LookupBugTrackerAdvancedSettings();

                // Stays true unless the user cancels the dialog; a cancel sends nothing to the
                // tracker.
                bool hasValue = true;

                // Dialog für etwaige manuelle neue Eingabe der Ticket-Erstellungsparameter
                if (projectPropertyGridProvider.BugTrackerUseFormToEnterBug)
                {
                    // The project setting decides whether the user may edit the ticket fields
                    // before sending; without it the extracted values go out unchanged.
                    using (var wpfForm = new EditBugTrackerItemForm())
                    {
                        var enableBugEnteringCollection = propertyGridProvider.LookupBugEnteringFieldInfos();

                        wpfForm.SetAdvancedSettings(
                            neuesTicket,
                            settings,
                            enableBugEnteringCollection,
                            summary,
                            description,
                            attachments);

                        // On OK every value shown in the dialog replaces the extracted one,
                        // including the advanced settings.
                        if (wpfForm.ShowDialog(this) == DialogResult.OK)
                        {
                            // Parameter überschreiben...
                            settings = wpfForm.GetAdvancedSettings();
                            summary = wpfForm.GetSummary();
                            description = wpfForm.GetDescription();
                            attachments = wpfForm.GetAttachments();
                        }
                        else
                        {
                            hasValue = false;
                        }
                    }
                }

                if (hasValue)
                {
                    // The wait cursor covers the remote call, which uses the proxy from
                    // WebServiceManager.
                    using ( new WaitCursor(this, WaitCursorOption.ShortSleep))
                    {
                        if (neuesTicket)
                        {
                            Host.Current.BugTrackerModule.DoAddBugTrackerItem(_resultItem,
                                summary, description, attachments,
                                settings, WebServiceManager.Current.WebProxy);
                        }
                        else
                        {
                            // An update sends only the description and settings; the summary and
                            // attachments gathered above are not passed on.
                            Host.Current.BugTrackerModule.DoUpdateBugTrackerItem(BugTrackerItem,
                                description, settings, WebServiceManager.Current.WebProxy);
                        }
                    }
                }
            }
        }

        public void NotifyLoaded(PlannedTestCaseResultItem plannedTestCaseResultItem)
        {
            // Fetches the stored tickets whose PlannedTestCaseResultItemID matches the given item.
            var list = (BugTrackerItemCollection)Host.Current.BugTrackerModule.GetDiscreteValue(
                DiscreteBugTrackerItem.PlannedTestCaseResultItemID,
                plannedTestCaseResultItem);

            this.BugTrackerItem = list.GetFirstOrDefault();
            // With no ticket the ID becomes 0, which clears the box and, through TextChanged,
            // disables the open-ticket entry.
            this.BugTrackerID = this.BugTrackerItem == null ? 0 : this.BugTrackerItem.IssueID;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, which owns the context menu.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout: the ID box is read-only, so its TextChanged fires only
        /// through the BugTrackerID setter, and the split button's main click and the first menu
        /// entry share the same open-ticket handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(SingleBugTrackerItemControl));
            this.automaticallyAddToBugTrackerCheckBox = new MyCheckEdit();
            this.bugTrackerIDTextBox = new MyTextEdit();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.openbugInBugTrackerToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.openprojectStartPageToolStripMenuItem = new ToolStripMenuItem();
            this.openBugTrackerStartPageToolStripMenuItem = new ToolStripMenuItem();
            this.splitButton1 = new SplitButton();
            ((ISupportInitialize)(this.automaticallyAddToBugTrackerCheckBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.bugTrackerIDTextBox.Properties)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // automaticallyAddToBugTrackerCheckBox
            // 
            resources.ApplyResources(this.automaticallyAddToBugTrackerCheckBox, "automaticallyAddToBugTrackerCheckBox");
            this.automaticallyAddToBugTrackerCheckBox.Name = "automaticallyAddToBugTrackerCheckBox";
            this.automaticallyAddToBugTrackerCheckBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("automaticallyAddToBugTrackerCheckBox.Properties.Appearance.Font");
            this.automaticallyAddToBugTrackerCheckBox.Properties.Appearance.Options.UseFont = true;
            this.automaticallyAddToBugTrackerCheckBox.Properties.AutoWidth = true;
            this.automaticallyAddToBugTrackerCheckBox.Properties.Caption = resources.GetString("automaticallyAddToBugTrackerCheckBox.Properties.Caption");
            this.automaticallyAddToBugTrackerCheckBox.CheckedChanged += new EventHandler(this.automaticallyAddToBugTrackerCheckBox_CheckedChanged);
            // 
            // bugTrackerIDTextBox
            // 
            this.bugTrackerIDTextBox.Bold = false;
            resources.ApplyResources(this.bugTrackerIDTextBox, "bugTrackerIDTextBox");
            this.bugTrackerIDTextBox.Name = "bugTrackerIDTextBox";
            this.bugTrackerIDTextBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("bugTrackerIDTextBox.Properties.Appearance.Font");
            this.bugTrackerIDTextBox.Properties.Appearance.Options.UseFont = true;
            this.bugTrackerIDTextBox.Properties.NullValuePrompt = resources.GetString("bugTrackerIDTextBox.Properties.NullValuePrompt");
            this.bugTrackerIDTextBox.Properties.ReadOnly = true;
            this.bugTrackerIDTextBox.TextChanged += new EventHandler(this.bugTrackerIDTextBox_TextChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.openbugInBugTrackerToolStripMenuItem,
                this.toolStripSeparator1,
                this.openprojectStartPageToolStripMenuItem,
                this.openBugTrackerStartPageToolStripMenuItem
            });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // openbugInBugTrackerToolStripMenuItem
            // 
            resources.ApplyResources(this.openbugInBugTrackerToolStripMenuItem, "openbugInBugTrackerToolStripMenuItem");
            this.openbugInBugTrackerToolStripMenuItem.Name = "openbugInBugTrackerToolStripMenuItem";
            this.openbugInBugTrackerToolStripMenuItem.Click += new EventHandler(this.buttonGotoBugTracker_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // openprojectStartPageToolStripMenuItem
            // 
            this.openprojectStartPageToolStripMenuItem.Name = "openprojectStartPageToolStripMenuItem";
            resources.ApplyResources(this.openprojectStartPageToolStripMenuItem, "openprojectStartPageToolStripMenuItem");
            this.openprojectStartPageToolStripMenuItem.Click += new EventHandler(this.openprojectStartPageToolStripMenuItem_Click);
            // 
            // openBugTrackerStartPageToolStripMenuItem
            // 
            this.openBugTrackerStartPageToolStripMenuItem.Name = "openBugTrackerStartPageToolStripMenuItem";
            resources.ApplyResources(this.openBugTrackerStartPageToolStripMenuItem, "openBugTrackerStartPageToolStripMenuItem");
            this.openBugTrackerStartPageToolStripMenuItem.Click += new EventHandler(this.buttonGotoBugTrackerWebsite_Click);
            // 
            // splitButton1
            // 
            resources.ApplyResources(this.splitButton1, "splitButton1");
            this.splitButton1.ContextMenuStrip = this.contextMenuStrip1;
            this.splitButton1.Name = "splitButton1";
            this.splitButton1.UseVisualStyleBackColor = true;
            this.splitButton1.ButtonClick += new EventHandler(this.buttonGotoBugTracker_Click);
            // 
            // SingleBugTrackerItemControl
            // 
            this.Appearance.Font = (System.Drawing.Font)resources.GetObject("SingleBugTrackerItemControl.Appearance.Font");
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.automaticallyAddToBugTrackerCheckBox);
            this.Controls.Add(this.bugTrackerIDTextBox);
            this.Controls.Add(this.splitButton1);
            this.MinimumSize = new System.Drawing.Size(214, 28);
            this.Name = "SingleBugTrackerItemControl";
            resources.ApplyResources(this, "$this");
            this.Load += new EventHandler(this.BugTrackerHistoryItemControl_Load);
            ((ISupportInitialize)(this.automaticallyAddToBugTrackerCheckBox.Properties)).EndInit();
            ((ISupportInitialize)(this.bugTrackerIDTextBox.Properties)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
