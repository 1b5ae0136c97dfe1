/*
 * A tool window that polls the host's data cache manager and thread pool manager once a second and
 * shows their counters and queue text in read-only fields. ShowTheForm reuses an already open
 * instance instead of creating a second one. On closing, the form records whether its owner's
 * closing caused the close, so a later CheckRestoreShowForm call can reopen it. Form state is
 * restored on Load and saved on FormClosing through WinFormsPersistanceHelper. The GC button
 * clears SQL connection pools, the current project's caches and the queue log, then forces a full
 * collection.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ZetaAsync;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using Ralvenor.VoyagerLibrary.Data.Caching;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomMemoEdit;
using ExtendedControlsLibrary.Skinning.CustomPanel;
using ExtendedControlsLibrary.Skinning.CustomTabControl;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;

using SybeNix.Runtime.Code.ThreadPooling;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Main.Helper.ExtendedControl;

using DevExpress.XtraTab;
using Ralvenor.VoyagerLibrary.Common;

#endregion

namespace SybeNix.Main.Main
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    /// <summary>
    /// This form is showing some "live" statistics of the server.
    /// </summary>
    public class LiveStatisticsForm : ExtendedFormBase
    {
        public LiveStatisticsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Backed by PersistanceHelper under a fixed key rather than an instance field, so the flag
        /// outlives this form and can be read by the static CheckRestoreShowForm.
        /// </summary>
        private static bool closedByFormOwner
        {
            get { return ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("CacheLiveStatisticsForm.closedByFormOwner")); }
            set { PersistanceHelper.SaveValue("CacheLiveStatisticsForm.closedByFormOwner", value); }
        }

        /// <summary>
        /// Runs on the UI thread every 1000 ms. Thread pool figures sit inside the same
        /// CacheManager null check, so while CacheManager is null no field changes and only
        /// UpdateUI runs.
        /// </summary>
        private void cachingStatusQueryTimer_Tick(object sender, EventArgs e)
        {
            if (MainHost.Current.CacheManager != null)
            {
                DataCacheManagerStatusInformation statusInformation = MainHost.Current.CacheManager.StatusInformation;

                // "N0" gives digit grouping and no decimals, e.g. 1234567 shows as 1,234,567 under
                // an en-US culture.
                sqlCachingHitCountTextBox.Text = statusInformation.HitCount.ToString("N0");
                sqlCachingMissCountTextBox.Text = statusInformation.MissCount.ToString("N0");
                sqlCachingItemsInCacheCountTextBox.Text = statusInformation.ItemsInCacheCount.ToString("N0");
                sqlCachingAddCountTextBox.Text = statusInformation.AddCount.ToString("N0");
                sqlCachingRemoveCountTextBox.Text = statusInformation.RemoveCount.ToString("N0");
                sqlCachingScavengeRunCountTextBox.Text = statusInformation.ScavengeRunCount.ToString("N0");

                ThreadPoolManagerStatusInformation threadStatusInformation = MainHost.Current.ThreadPoolManager.StatusInformation;

                threadInfoActiveThreadCountTextEdit.Text = threadStatusInformation.NumberOfActiveThreads.ToString("N0");
                threadInfoCompletedWorkItemsTextEdit.Text = threadStatusInformation.NumberOfCompletedWorkItems.ToString("N0");
                threadInfoQueuedWorkItemsTextEdit.Text = threadStatusInformation.NumberOfQueuedWorkItems.ToString("N0");
                threadInfoThreadInUseCountTextEdit.Text = threadStatusInformation.NumberOfThreadsInUse.ToString("N0");
                threadInfoWorkItemGroupsTextEdit.Text = threadStatusInformation.NumberOfWorkItemsGroups.ToString("N0");

                // Trim removes leading and trailing whitespace so the memo text starts at its
                // first entry.
                queueEntriesMemoEdit.Text = threadStatusInformation.QueueEntryNames.Trim();
                queueLogMemoEdit.Text = threadStatusInformation.QueueEntryLog.Trim();
            }

            UpdateUI();
        }

        /// <summary>
        /// Scans Application.OpenForms and stops at the first match, bringing it to the front and
        /// selecting it. Only when none is open is a new form shown, owned by the main form.
        /// </summary>
        internal static void ShowTheForm()
        {
            bool found = false;

            foreach (Form child in Application.OpenForms)
            {
                if (child is LiveStatisticsForm)
                {
                    found = true;
                    child.BringToFront();
                    child.Select();
                    break;
                }
            }

            if (found == false)
            {
                LiveStatisticsForm frm = new LiveStatisticsForm();
                frm.Show(MainHost.Current.MainForm);
            }
        }

        private void internalDevelopmentStatisticsForm_Load(object sender, EventArgs e)
        {
            WinFormsPersistanceHelper.RestoreState(this);
        }

        private void internalDevelopmentStatisticsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stores true only when the owning main form's closing took this form down; a close by
            // the user stores false, so CheckRestoreShowForm then does nothing.
            closedByFormOwner = e.CloseReason == CloseReason.FormOwnerClosing;

            WinFormsPersistanceHelper.SaveState(this);
        }

        /// <summary>
        /// Must run once MainHost.Current.MainForm is available, because ShowTheForm passes it as
        /// the owner of a new form.
        /// </summary>
        public static void CheckRestoreShowForm()
        {
            if (closedByFormOwner)
            {
                ShowTheForm();
            }
        }

        private void buttonGC_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(this, WaitCursorOption.ShortSleep))
            {
                Project currentProject = MainHost.Current.CurrentProject;

                // A null or empty project skips the cache clearing, but the queue log is still
                // cleared and the collection still runs.
                if ((currentProject != null) && !currentProject.IsEmpty)
                {
                    // Clear connection pools first
                    SqlConnection.ClearAllPools();

                    // The query cache is invalidated, then the application and persistent caches
                    // are cleared.
                    currentProject.DataQuerier.CacheManager.InvalidateData();
                    currentProject.ApplicationCacheManager.ClearAll();
                    currentProject.PersistentCacheManager.ClearAll();
                }

                MainHost.Current.ThreadPoolManager.ClearQueueItemLog();

                // Finally call full collect in GC...
                GCHelper.FullCollect(true);
            }
        }

        private void sqlCachingHitCountTextBox_EditValueChanged(object sender, EventArgs e)
        {

        }

        #region Windows Form Designer generated code

        private IContainer components;
        private System.Windows.Forms.Timer cachingStatusQueryTimer;
        private MyPanelControl panelControl1;
        private MyTextEdit sqlCachingScavengeRunCountTextBox;
        private MyLabelControl labelControl1;
        private MyLabelControl label12;
        private MyLabelControl label7;
        private MyTextEdit sqlCachingHitCountTextBox;
        private MyTextEdit sqlCachingRemoveCountTextBox;
        private MyLabelControl label11;
        private MyLabelControl label4;
        private MyTextEdit sqlCachingMissCountTextBox;
        private MyTextEdit sqlCachingAddCountTextBox;
        private MyLabelControl label10;
        private MyLabelControl label8;
        private MyTextEdit sqlCachingItemsInCacheCountTextBox;
        private LineUserControl lineUserControl2;
        private MyLabelControl labelControl6;
        private MyTextEdit threadInfoActiveThreadCountTextEdit;
        private MyLabelControl labelControl5;
        private MyTextEdit threadInfoThreadInUseCountTextEdit;
        private MyTextEdit threadInfoCompletedWorkItemsTextEdit;
        private MyLabelControl labelControl4;
        private MyLabelControl labelControl3;
        private MyTextEdit threadInfoQueuedWorkItemsTextEdit;
        private MyTextEdit threadInfoWorkItemGroupsTextEdit;
        private MyLabelControl labelControl7;
        private MySimpleButton buttonGC;
        private LineUserControl lineUserControl3;
        private MyMemoEdit queueEntriesMemoEdit;
        private MyXtraTabControl xtraTabControl1;
        private MyXtraTabPage xtraTabPage1;
        private MyXtraTabPage xtraTabPage2;
        private MyMemoEdit queueLogMemoEdit;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem buttonMenuImport;
        private BarButtonItem buttonMenuLink;

        /// <summary>
        /// components is never assigned in InitializeComponent, and the timer is created without a
        /// container, so it is disposed here on its own; this stops further Tick calls once the
        /// form is gone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing && cachingStatusQueryTimer != null)
            {
                cachingStatusQueryTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and SuspendLayout calls are paired with EndInit and ResumeLayout at the end.
        /// The timer is enabled here in the constructor, not in Load. The layout puts labels at x =
        /// 12 and value fields at x = 152 in a 584 by 408 client area, with the tab control at x =
        /// 240.
        /// </summary>
        private void InitializeComponent()
        {
            cachingStatusQueryTimer = new System.Windows.Forms.Timer();
            panelControl1 = new MyPanelControl();
            xtraTabControl1 = new MyXtraTabControl();
            xtraTabPage1 = new MyXtraTabPage();
            queueEntriesMemoEdit = new MyMemoEdit();
            xtraTabPage2 = new MyXtraTabPage();
            queueLogMemoEdit = new MyMemoEdit();
            buttonGC = new MySimpleButton();
            lineUserControl3 = new LineUserControl();
            lineUserControl2 = new LineUserControl();
            sqlCachingScavengeRunCountTextBox = new MyTextEdit();
            labelControl1 = new MyLabelControl();
            labelControl6 = new MyLabelControl();
            label12 = new MyLabelControl();
            label7 = new MyLabelControl();
            threadInfoActiveThreadCountTextEdit = new MyTextEdit();
            sqlCachingHitCountTextBox = new MyTextEdit();
            labelControl5 = new MyLabelControl();
            sqlCachingRemoveCountTextBox = new MyTextEdit();
            label11 = new MyLabelControl();
            threadInfoThreadInUseCountTextEdit = new MyTextEdit();
            label4 = new MyLabelControl();
            threadInfoWorkItemGroupsTextEdit = new MyTextEdit();
            threadInfoCompletedWorkItemsTextEdit = new MyTextEdit();
            sqlCachingMissCountTextBox = new MyTextEdit();
            labelControl4 = new MyLabelControl();
            labelControl7 = new MyLabelControl();
            sqlCachingAddCountTextBox = new MyTextEdit();
            labelControl3 = new MyLabelControl();
            label10 = new MyLabelControl();
            threadInfoQueuedWorkItemsTextEdit = new MyTextEdit();
            label8 = new MyLabelControl();
            sqlCachingItemsInCacheCountTextBox = new MyTextEdit();
            barManager = new BarManager();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            buttonMenuImport = new BarButtonItem();
            buttonMenuLink = new BarButtonItem();
            ((ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((ISupportInitialize)xtraTabControl1).BeginInit();
            xtraTabControl1.SuspendLayout();
            xtraTabPage1.SuspendLayout();
            ((ISupportInitialize)queueEntriesMemoEdit.Properties).BeginInit();
            xtraTabPage2.SuspendLayout();
            ((ISupportInitialize)queueLogMemoEdit.Properties).BeginInit();
            ((ISupportInitialize)sqlCachingScavengeRunCountTextBox.Properties).BeginInit();
            ((ISupportInitialize)threadInfoActiveThreadCountTextEdit.Properties).BeginInit();
            ((ISupportInitialize)sqlCachingHitCountTextBox.Properties).BeginInit();
            ((ISupportInitialize)sqlCachingRemoveCountTextBox.Properties).BeginInit();
            ((ISupportInitialize)threadInfoThreadInUseCountTextEdit.Properties).BeginInit();
            ((ISupportInitialize)threadInfoWorkItemGroupsTextEdit.Properties).BeginInit();
            ((ISupportInitialize)threadInfoCompletedWorkItemsTextEdit.Properties).BeginInit();
            ((ISupportInitialize)sqlCachingMissCountTextBox.Properties).BeginInit();
            ((ISupportInitialize)sqlCachingAddCountTextBox.Properties).BeginInit();
            ((ISupportInitialize)threadInfoQueuedWorkItemsTextEdit.Properties).BeginInit();
            ((ISupportInitialize)sqlCachingItemsInCacheCountTextBox.Properties).BeginInit();
            ((ISupportInitialize)barManager).BeginInit();
            SuspendLayout();
            // 
            // cachingStatusQueryTimer
            // 
            cachingStatusQueryTimer.Enabled = true;
            cachingStatusQueryTimer.Interval = 1000;
            cachingStatusQueryTimer.Tick += cachingStatusQueryTimer_Tick;
            // 
            // panelControl1
            // 
            panelControl1.Appearance.BackColor = Color.Transparent;
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.BorderStyle = BorderStyles.NoBorder;
            panelControl1.Controls.Add(xtraTabControl1);
            panelControl1.Controls.Add(buttonGC);
            panelControl1.Controls.Add(lineUserControl3);
            panelControl1.Controls.Add(lineUserControl2);
            panelControl1.Controls.Add(sqlCachingScavengeRunCountTextBox);
            panelControl1.Controls.Add(labelControl1);
            panelControl1.Controls.Add(labelControl6);
            panelControl1.Controls.Add(label12);
            panelControl1.Controls.Add(label7);
            panelControl1.Controls.Add(threadInfoActiveThreadCountTextEdit);
            panelControl1.Controls.Add(sqlCachingHitCountTextBox);
            panelControl1.Controls.Add(labelControl5);
            panelControl1.Controls.Add(sqlCachingRemoveCountTextBox);
            panelControl1.Controls.Add(label11);
            panelControl1.Controls.Add(threadInfoThreadInUseCountTextEdit);
            panelControl1.Controls.Add(label4);
            panelControl1.Controls.Add(threadInfoWorkItemGroupsTextEdit);
            panelControl1.Controls.Add(threadInfoCompletedWorkItemsTextEdit);
            panelControl1.Controls.Add(sqlCachingMissCountTextBox);
            panelControl1.Controls.Add(labelControl4);
            panelControl1.Controls.Add(labelControl7);
            panelControl1.Controls.Add(sqlCachingAddCountTextBox);
            panelControl1.Controls.Add(labelControl3);
            panelControl1.Controls.Add(label10);
            panelControl1.Controls.Add(threadInfoQueuedWorkItemsTextEdit);
            panelControl1.Controls.Add(label8);
            panelControl1.Controls.Add(sqlCachingItemsInCacheCountTextBox);
            panelControl1.Dock = DockStyle.Fill;
            panelControl1.Location = new Point(0, 0);
            panelControl1.Name = "panelControl1";
            panelControl1.Padding = new Padding(9, 9, 0, 9);
            panelControl1.Size = new Size(584, 408);
            panelControl1.TabIndex = 0;
            // 
            // xtraTabControl1
            // 
            xtraTabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            xtraTabControl1.AppearancePage.Header.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            xtraTabControl1.Location = new Point(240, 3);
            xtraTabControl1.Margin = new Padding(0);
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = xtraTabPage1;
            xtraTabControl1.Size = new Size(344, 405);
            xtraTabControl1.TabIndex = 62;
            xtraTabControl1.TabPages.AddRange(new XtraTabPage[] { xtraTabPage1, xtraTabPage2 });
            // 
            // xtraTabPage1
            // 
            xtraTabPage1.Controls.Add(queueEntriesMemoEdit);
            xtraTabPage1.Name = "xtraTabPage1";
            xtraTabPage1.Padding = new Padding(3);
            xtraTabPage1.Size = new Size(338, 373);
            xtraTabPage1.Text = "Queue items";
            // 
            // queueEntriesMemoEdit
            // 
            queueEntriesMemoEdit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            queueEntriesMemoEdit.CueText = null;
            queueEntriesMemoEdit.Location = new Point(6, 6);
            queueEntriesMemoEdit.Name = "queueEntriesMemoEdit";
            queueEntriesMemoEdit.Properties.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            queueEntriesMemoEdit.Properties.Appearance.Options.UseFont = true;
            queueEntriesMemoEdit.Properties.NullValuePrompt = null;
            queueEntriesMemoEdit.Properties.ReadOnly = true;
            queueEntriesMemoEdit.Properties.ScrollBars = ScrollBars.Both;
            queueEntriesMemoEdit.Properties.WordWrap = false;
            queueEntriesMemoEdit.Size = new Size(326, 361);
            queueEntriesMemoEdit.TabIndex = 61;
            queueEntriesMemoEdit.TabStop = false;
            // 
            // xtraTabPage2
            // 
            xtraTabPage2.Controls.Add(queueLogMemoEdit);
            xtraTabPage2.Name = "xtraTabPage2";
            xtraTabPage2.Padding = new Padding(3);
            xtraTabPage2.Size = new Size(338, 373);
            xtraTabPage2.Text = "Queue log";
            // 
            // queueLogMemoEdit
            // 
            queueLogMemoEdit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            queueLogMemoEdit.CueText = null;
            queueLogMemoEdit.Location = new Point(6, 6);
            queueLogMemoEdit.Name = "queueLogMemoEdit";
            queueLogMemoEdit.Properties.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            queueLogMemoEdit.Properties.Appearance.Options.UseFont = true;
            queueLogMemoEdit.Properties.NullValuePrompt = null;
            queueLogMemoEdit.Properties.ReadOnly = true;
            queueLogMemoEdit.Properties.ScrollBars = ScrollBars.Both;
            queueLogMemoEdit.Properties.WordWrap = false;
            queueLogMemoEdit.Size = new Size(326, 361);
            queueLogMemoEdit.TabIndex = 62;
            queueLogMemoEdit.TabStop = false;
            // 
            // buttonGC
            // 
            buttonGC.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonGC.Appearance.Options.UseFont = true;
            buttonGC.Location = new Point(12, 366);
            buttonGC.Name = "buttonGC";
            buttonGC.Size = new Size(75, 28);
            buttonGC.TabIndex = 59;
            buttonGC.Text = "GC";
            buttonGC.WantDrawFocusRectangle = true;
            buttonGC.Click += buttonGC_Click;
            // 
            // lineUserControl3
            // 
            lineUserControl3.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            lineUserControl3.Appearance.Options.UseFont = true;
            lineUserControl3.Location = new Point(12, 351);
            lineUserControl3.Margin = new Padding(0);
            lineUserControl3.Name = "lineUserControl3";
            lineUserControl3.Size = new Size(212, 6);
            lineUserControl3.TabIndex = 50;
            lineUserControl3.TabStop = false;
            // 
            // lineUserControl2
            // 
            lineUserControl2.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            lineUserControl2.Appearance.Options.UseFont = true;
            lineUserControl2.Location = new Point(12, 197);
            lineUserControl2.Margin = new Padding(0);
            lineUserControl2.Name = "lineUserControl2";
            lineUserControl2.Size = new Size(212, 6);
            lineUserControl2.TabIndex = 50;
            lineUserControl2.TabStop = false;
            // 
            // sqlCachingScavengeRunCountTextBox
            // 
            sqlCachingScavengeRunCountTextBox.Bold = false;
            sqlCachingScavengeRunCountTextBox.CueText = null;
            sqlCachingScavengeRunCountTextBox.Location = new Point(152, 160);
            sqlCachingScavengeRunCountTextBox.MaximumSize = new Size(0, 24);
            sqlCachingScavengeRunCountTextBox.MinimumSize = new Size(0, 24);
            sqlCachingScavengeRunCountTextBox.Name = "sqlCachingScavengeRunCountTextBox";
            sqlCachingScavengeRunCountTextBox.Properties.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            sqlCachingScavengeRunCountTextBox.Properties.Appearance.Options.UseFont = true;
            sqlCachingScavengeRunCountTextBox.Properties.NullValuePrompt = null;
            sqlCachingScavengeRunCountTextBox.Properties.ReadOnly = true;
            sqlCachingScavengeRunCountTextBox.Size = new Size(72, 24);
            sqlCachingScavengeRunCountTextBox.TabIndex = 42;
            sqlCachingScavengeRunCountTextBox.TabStop = false;
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl1.Location = new Point(152, 12);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(60, 17);
            labelControl1.TabIndex = 24;
            labelControl1.Text = "SQL cache";
            // 
            // labelControl6
            // 
            labelControl6.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl6.Location = new Point(12, 216);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new Size(115, 17);
            labelControl6.TabIndex = 51;
            labelControl6.Text = "Active thread count:";
            // 
            // label12
            // 
            label12.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            label12.Location = new Point(12, 34);
            label12.Name = "label12";
            label12.Size = new Size(55, 17);
            label12.TabIndex = 26;
            label12.Text = "Hit count:";
            // 
            // label7
            // 
            label7.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            label7.Location = new Point(12, 164);
            label7.Name = "label7";
            label7.Size = new Size(117, 17);
            label7.TabIndex = 41;
            label7.Text = "Scavenge run count:";
            // 
            // threadInfoActiveThreadCountTextEdit
            // 
            threadInfoActiveThreadCountTextEdit.Bold = false;
            threadInfoActiveThreadCountTextEdit.CueText = null;
            threadInfoActiveThreadCountTextEdit.Location = new Point(152, 214);
            threadInfoActiveThreadCountTextEdit.MaximumSize = new Size(0, 24);
            threadInfoActiveThreadCountTextEdit.MinimumSize = new Size(0, 24);
            threadInfoActiveThreadCountTextEdit.Name = "threadInfoActiveThreadCountTextEdit";
            threadInfoActiveThreadCountTextEdit.Properties.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            threadInfoActiveThreadCountTextEdit.Properties.Appearance.Options.UseFont = true;
            threadInfoActiveThreadCountTextEdit.Properties.NullValuePrompt = null;
            threadInfoActiveThreadCountTextEdit.Properties.ReadOnly = true;
            threadInfoActiveThreadCountTextEdit.Size = new Size(72, 24);
            threadInfoActiveThreadCountTextEdit.TabIndex = 52;
            threadInfoActiveThreadCountTextEdit.TabStop = false;
            // 
            // sqlCachingHitCountTextBox
            // 
            sqlCachingHitCountTextBox.Bold = false;
            sqlCachingHitCountTextBox.CueText = null;
            sqlCachingHitCountTextBox.Location = new Point(152, 30);
            sqlCachingHitCountTextBox.MaximumSize = new Size(0, 24);
            sqlCachingHitCountTextBox.MinimumSize = new Size(0, 24);
            sqlCachingHitCountTextBox.Name = "sqlCachingHitCountTextBox";
            sqlCachingHitCountTextBox.Properties.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            sqlCachingHitCountTextBox.Properties.Appearance.Options.UseFont = true;
            sqlCachingHitCountTextBox.Properties.NullValuePrompt = null;
            sqlCachingHitCountTextBox.Properties.ReadOnly = true;
            sqlCachingHitCountTextBox.Size = new Size(72, 24);
            sqlCachingHitCountTextBox.TabIndex = 27;
            sqlCachingHitCountTextBox.TabStop = false;
            sqlCachingHitCountTextBox.EditValueChanged += sqlCachingHitCountTextBox_EditValueChanged;
            // 
            // labelControl5
            // 
            labelControl5.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl5.Location = new Point(12, 242);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new Size(118, 17);
            labelControl5.TabIndex = 53;
            labelControl5.Text = "Thread in use count:";
            // 
            // sqlCachingRemoveCountTextBox
            // 
            sqlCachingRemoveCountTextBox.Bold = false;
            sqlCachingRemoveCountTextBox.CueText = null;
            sqlCachingRemoveCountTextBox.Location = new Point(152, 134);
            sqlCachingRemoveCountTextBox.MaximumSize = new Size(0, 24);
            sqlCachingRemoveCountTextBox.MinimumSize = new Size(0, 24);
            sqlCachingRemoveCountTextBox.Name = "sqlCachingRemoveCountTextBox";
            sqlCachingRemoveCountTextBox.Properties.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            sqlCachingRemoveCountTextBox.Properties.Appearance.Options.UseFont = true;
            sqlCachingRemoveCountTextBox.Properties.NullValuePrompt = null;
            sqlCachingRemoveCountTextBox.Properties.ReadOnly = true;
            sqlCachingRemoveCountTextBox.Size = new Size(72, 24);
            sqlCachingRemoveCountTextBox.TabIndex = 39;
            sqlCachingRemoveCountTextBox.TabStop = false;
            // 
            // label11
            // 
            label11.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            label11.Location = new Point(12, 60);
            label11.Name = "label11";
            label11.Size = new Size(66, 17);
            label11.TabIndex = 29;
            label11.Text = "Miss count:";
            // 
            // threadInfoThreadInUseCountTextEdit
            // 
            threadInfoThreadInUseCountTextEdit.Bold = false;
            threadInfoThreadInUseCountTextEdit.CueText = null;
            threadInfoThreadInUseCountTextEdit.Location = new Point(152, 240);
            threadInfoThreadInUseCountTextEdit.MaximumSize = new Size(0, 24);
            threadInfoThreadInUseCountTextEdit.MinimumSize = new Size(0, 24);
            threadInfoThreadInUseCountTextEdit.Name = "threadInfoThreadInUseCountTextEdit";
            threadInfoThreadInUseCountTextEdit.Properties.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            threadInfoThreadInUseCountTextEdit.Properties.Appearance.Options.UseFont = true;
            threadInfoThreadInUseCountTextEdit.Properties.NullValuePrompt = null;
            threadInfoThreadInUseCountTextEdit.Properties.ReadOnly = true;
            threadInfoThreadInUseCountTextEdit.Size = new Size(72, 24);
            threadInfoThreadInUseCountTextEdit.TabIndex = 54;
            threadInfoThreadInUseCountTextEdit.TabStop = false;
            // 
            // label4
            // 
            label4.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            label4.Location = new Point(12, 138);
            label4.Name = "label4";
            label4.Size = new Size(86, 17);
            label4.TabIndex = 38;
            label4.Text = "Remove count:";
            // 
            // threadInfoWorkItemGroupsTextEdit
            // 
            threadInfoWorkItemGroupsTextEdit.Bold = false;
            threadInfoWorkItemGroupsTextEdit.CueText = null;
            threadInfoWorkItemGroupsTextEdit.Location = new Point(152, 318);
            threadInfoWorkItemGroupsTextEdit.MaximumSize = new Size(0, 24);
            threadInfoWorkItemGroupsTextEdit.MinimumSize = new Size(0, 24);
            threadInfoWorkItemGroupsTextEdit.Name = "threadInfoWorkItemGroupsTextEdit";
            threadInfoWorkItemGroupsTextEdit.Properties.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            threadInfoWorkItemGroupsTextEdit.Properties.Appearance.Options.UseFont = true;
            threadInfoWorkItemGroupsTextEdit.Properties.NullValuePrompt = null;
            threadInfoWorkItemGroupsTextEdit.Properties.ReadOnly = true;
            threadInfoWorkItemGroupsTextEdit.Size = new Size(72, 24);
            threadInfoWorkItemGroupsTextEdit.TabIndex = 58;
            threadInfoWorkItemGroupsTextEdit.TabStop = false;
            // 
            // threadInfoCompletedWorkItemsTextEdit
            // 
            threadInfoCompletedWorkItemsTextEdit.Bold = false;
            threadInfoCompletedWorkItemsTextEdit.CueText = null;
            threadInfoCompletedWorkItemsTextEdit.Location = new Point(152, 292);
            threadInfoCompletedWorkItemsTextEdit.MaximumSize = new Size(0, 24);
            threadInfoCompletedWorkItemsTextEdit.MinimumSize = new Size(0, 24);
            threadInfoCompletedWorkItemsTextEdit.Name = "threadInfoCompletedWorkItemsTextEdit";
            threadInfoCompletedWorkItemsTextEdit.Properties.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            threadInfoCompletedWorkItemsTextEdit.Properties.Appearance.Options.UseFont = true;
            threadInfoCompletedWorkItemsTextEdit.Properties.NullValuePrompt = null;
            threadInfoCompletedWorkItemsTextEdit.Properties.ReadOnly = true;
            threadInfoCompletedWorkItemsTextEdit.Size = new Size(72, 24);
            threadInfoCompletedWorkItemsTextEdit.TabIndex = 58;
            threadInfoCompletedWorkItemsTextEdit.TabStop = false;
            // 
            // sqlCachingMissCountTextBox
            // 
            sqlCachingMissCountTextBox.Bold = false;
            sqlCachingMissCountTextBox.CueText = null;
            sqlCachingMissCountTextBox.Location = new Point(152, 56);
            sqlCachingMissCountTextBox.MaximumSize = new Size(0, 24);
            sqlCachingMissCountTextBox.MinimumSize = new Size(0, 24);
            sqlCachingMissCountTextBox.Name = "sqlCachingMissCountTextBox";
            sqlCachingMissCountTextBox.Properties.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            sqlCachingMissCountTextBox.Properties.Appearance.Options.UseFont = true;
            sqlCachingMissCountTextBox.Properties.NullValuePrompt = null;
            sqlCachingMissCountTextBox.Properties.ReadOnly = true;
            sqlCachingMissCountTextBox.Size = new Size(72, 24);
            sqlCachingMissCountTextBox.TabIndex = 30;
            sqlCachingMissCountTextBox.TabStop = false;
            // 
            // labelControl4
            // 
            labelControl4.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl4.Location = new Point(12, 268);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new Size(116, 17);
            labelControl4.TabIndex = 55;
            labelControl4.Text = "Queued work items:";
            // 
            // labelControl7
            // 
            labelControl7.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl7.Location = new Point(12, 322);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new Size(109, 17);
            labelControl7.TabIndex = 57;
            labelControl7.Text = "Work item groups:";
            // 
            // sqlCachingAddCountTextBox
            // 
            sqlCachingAddCountTextBox.Bold = false;
            sqlCachingAddCountTextBox.CueText = null;
            sqlCachingAddCountTextBox.Location = new Point(152, 108);
            sqlCachingAddCountTextBox.MaximumSize = new Size(0, 24);
            sqlCachingAddCountTextBox.MinimumSize = new Size(0, 24);
            sqlCachingAddCountTextBox.Name = "sqlCachingAddCountTextBox";
            sqlCachingAddCountTextBox.Properties.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            sqlCachingAddCountTextBox.Properties.Appearance.Options.UseFont = true;
            sqlCachingAddCountTextBox.Properties.NullValuePrompt = null;
            sqlCachingAddCountTextBox.Properties.ReadOnly = true;
            sqlCachingAddCountTextBox.Size = new Size(72, 24);
            sqlCachingAddCountTextBox.TabIndex = 36;
            sqlCachingAddCountTextBox.TabStop = false;
            // 
            // labelControl3
            // 
            labelControl3.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl3.Location = new Point(12, 296);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new Size(134, 17);
            labelControl3.TabIndex = 57;
            labelControl3.Text = "Completed work items:";
            // 
            // label10
            // 
            label10.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            label10.Location = new Point(12, 86);
            label10.Name = "label10";
            label10.Size = new Size(85, 17);
            label10.TabIndex = 32;
            label10.Text = "Items in cache:";
            // 
            // threadInfoQueuedWorkItemsTextEdit
            // 
            threadInfoQueuedWorkItemsTextEdit.Bold = false;
            threadInfoQueuedWorkItemsTextEdit.CueText = null;
            threadInfoQueuedWorkItemsTextEdit.Location = new Point(152, 266);
            threadInfoQueuedWorkItemsTextEdit.MaximumSize = new Size(0, 24);
            threadInfoQueuedWorkItemsTextEdit.MinimumSize = new Size(0, 24);
            threadInfoQueuedWorkItemsTextEdit.Name = "threadInfoQueuedWorkItemsTextEdit";
            threadInfoQueuedWorkItemsTextEdit.Properties.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            threadInfoQueuedWorkItemsTextEdit.Properties.Appearance.Options.UseFont = true;
            threadInfoQueuedWorkItemsTextEdit.Properties.NullValuePrompt = null;
            threadInfoQueuedWorkItemsTextEdit.Properties.ReadOnly = true;
            threadInfoQueuedWorkItemsTextEdit.Size = new Size(72, 24);
            threadInfoQueuedWorkItemsTextEdit.TabIndex = 56;
            threadInfoQueuedWorkItemsTextEdit.TabStop = false;
            // 
            // label8
            // 
            label8.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            label8.Location = new Point(12, 112);
            label8.Name = "label8";
            label8.Size = new Size(63, 17);
            label8.TabIndex = 35;
            label8.Text = "Add count:";
            // 
            // sqlCachingItemsInCacheCountTextBox
            // 
            sqlCachingItemsInCacheCountTextBox.Bold = false;
            sqlCachingItemsInCacheCountTextBox.CueText = null;
            sqlCachingItemsInCacheCountTextBox.Location = new Point(152, 82);
            sqlCachingItemsInCacheCountTextBox.MaximumSize = new Size(0, 24);
            sqlCachingItemsInCacheCountTextBox.MinimumSize = new Size(0, 24);
            sqlCachingItemsInCacheCountTextBox.Name = "sqlCachingItemsInCacheCountTextBox";
            sqlCachingItemsInCacheCountTextBox.Properties.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            sqlCachingItemsInCacheCountTextBox.Properties.Appearance.Options.UseFont = true;
            sqlCachingItemsInCacheCountTextBox.Properties.NullValuePrompt = null;
            sqlCachingItemsInCacheCountTextBox.Properties.ReadOnly = true;
            sqlCachingItemsInCacheCountTextBox.Size = new Size(72, 24);
            sqlCachingItemsInCacheCountTextBox.TabIndex = 33;
            sqlCachingItemsInCacheCountTextBox.TabStop = false;
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[] { buttonMenuImport, buttonMenuLink });
            barManager.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Size = new Size(584, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 408);
            barDockControlBottom.Size = new Size(584, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Size = new Size(0, 408);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(584, 0);
            barDockControlRight.Size = new Size(0, 408);
            // 
            // buttonMenuImport
            // 
            buttonMenuImport.Caption = "Import";
            buttonMenuImport.Id = 0;
            buttonMenuImport.Name = "buttonMenuImport";
            // 
            // buttonMenuLink
            // 
            buttonMenuLink.Caption = "Link";
            buttonMenuLink.Id = 1;
            buttonMenuLink.Name = "buttonMenuLink";
            // 
            // LiveStatisticsForm
            // 
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(584, 408);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Controls.Add(panelControl1);
            Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LiveStatisticsForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Live statistics";
            FormClosing += internalDevelopmentStatisticsForm_FormClosing;
            Load += internalDevelopmentStatisticsForm_Load;
            ((ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((ISupportInitialize)xtraTabControl1).EndInit();
            xtraTabControl1.ResumeLayout(false);
            xtraTabPage1.ResumeLayout(false);
            ((ISupportInitialize)queueEntriesMemoEdit.Properties).EndInit();
            xtraTabPage2.ResumeLayout(false);
            ((ISupportInitialize)queueLogMemoEdit.Properties).EndInit();
            ((ISupportInitialize)sqlCachingScavengeRunCountTextBox.Properties).EndInit();
            ((ISupportInitialize)threadInfoActiveThreadCountTextEdit.Properties).EndInit();
            ((ISupportInitialize)sqlCachingHitCountTextBox.Properties).EndInit();
            ((ISupportInitialize)sqlCachingRemoveCountTextBox.Properties).EndInit();
            ((ISupportInitialize)threadInfoThreadInUseCountTextEdit.Properties).EndInit();
            ((ISupportInitialize)threadInfoWorkItemGroupsTextEdit.Properties).EndInit();
            ((ISupportInitialize)threadInfoCompletedWorkItemsTextEdit.Properties).EndInit();
            ((ISupportInitialize)sqlCachingMissCountTextBox.Properties).EndInit();
            ((ISupportInitialize)sqlCachingAddCountTextBox.Properties).EndInit();
            ((ISupportInitialize)threadInfoQueuedWorkItemsTextEdit.Properties).EndInit();
            ((ISupportInitialize)sqlCachingItemsInCacheCountTextBox.Properties).EndInit();
            ((ISupportInitialize)barManager).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
