/*
 * Edits which predefined test environments an element that implements IAllowedEnvironmentsProvider
 * may use. Initialize stores the element, and the Load handler fills a checked list once with
 * every predefined environment of the element's project and sets the two radio options.
 * FillControlsToItem writes the choices back only when something was edited or a revert to the
 * parent was requested. UpdateUI recomputes which controls are enabled; it runs after every edit
 * and whenever the host form is activated or gets focus. An options menu either marks this element
 * for reverting to its parent or resets all descendants of a test container on a background
 * worker.
 */
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Main;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestEnvironments;
using SybeNix.Runtime.Code.ThreadPooling;
namespace SybeNix.Main.TestPlansAndRuns.TestEnvironments
{
    public class AllowedTestEnvironmentsUserControl : ExtendedUserControlBase
    {
        /// <summary>
        /// Set by the radio and list check handlers. It is cleared at the end of the first fill,
        /// because the checks made in code there raise those same events.
        /// </summary>
        private bool _everChangedEnv;
        /// <summary>
        /// Set by the revert menu item and cleared again whenever a list item is checked or
        /// unchecked. Changing the radio options leaves it as it is.
        /// </summary>
        private bool _wantRevertToParent;
        /// <summary>
        /// Cast to IAllowedEnvironmentsProvider wherever settings are read or written, and to
        /// TestContainer when children are reset.
        /// </summary>
        private DBObjectBase _elementToEdit;

        /// <summary>
        /// Owns the bar manager and popup menu, and is disposed with this control.
        /// </summary>
        private IContainer components;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit radioButtonAllowAll;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit radioAllowCertain;
        private ExtendedControlsLibrary.Skinning.CustomListBox.MyCheckedListBoxControl allowedTestEnvironmentsListView;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonAllEnvironments;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonInvertAllowedEnvironments;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonNoEnvironments;
        private BarManager barManager;
        private BarDockControl barDockControl5;
        private BarDockControl barDockControl6;
        private BarDockControl barDockControl7;
        private BarDockControl barDockControl8;
        private ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton buttonOptions;
        private PopupMenu selectPopupMenu;
        private BarButtonItem buttonRevertToParent;
        private BarButtonItem detailedErrorsButton;
        private BarButtonItem buttonResetChildren;

        public AllowedTestEnvironmentsUserControl()
        {
            this.InitializeComponent();
        }

        public void Initialize(IAllowedEnvironmentsProvider provider)
        {
            // Must run before Load, because checkAndInitialize reads the project through this
            // field. The cast throws if the provider is not a DBObjectBase.
            _elementToEdit = (DBObjectBase)provider;
            UpdateUI();
        }

        public override void UpdateUI()
        {
            base.UpdateUI();

            allowedTestEnvironmentsListView.Enabled = radioAllowCertain.Checked;
            // With 3 items of which 3 are checked, "all" is disabled; with 0 checked, "none" is
            // disabled. Invert only needs at least one item.
            buttonAllEnvironments.Enabled = radioAllowCertain.Checked && allowedTestEnvironmentsListView.Items.Count > 0
                && allowedTestEnvironmentsListView.CheckedItems.Count < allowedTestEnvironmentsListView.Items.Count;
            buttonNoEnvironments.Enabled = radioAllowCertain.Checked && allowedTestEnvironmentsListView.Items.Count > 0
                && allowedTestEnvironmentsListView.CheckedItems.Count > 0;
            buttonInvertAllowedEnvironments.Enabled = radioAllowCertain.Checked && allowedTestEnvironmentsListView.Items.Count > 0;
            // Shown only for test containers, because the reset walks container children.
            buttonResetChildren.SetVisible(_elementToEdit is TestContainer);
        }

        private void AllowedTestEnvironmentsUserControl_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where no element has been set.
            if (!this.DesignMode)
            {
                this.UpdateUI();

                var form = this.FindForm();
                if (form != null)
                {
                    // Refreshes the button states whenever the user returns to the form.
                    form.Activated += (a, b) => { UpdateUI(); };
                    form.GotFocus += (a, b) => { UpdateUI(); };
                }

                // Fills the list only on the first Load, because of _initialized.
                checkAndInitialize();
            }
        }

        private bool _initialized;

        private void checkAndInitialize()
        {
            if (!_initialized)
            {
                _initialized = true;

                this.allowedTestEnvironmentsListView.Items.Clear();
                // Each list item holds the environment object itself, and FillControlsToItem casts
                // Value back to it.
                var envs = _elementToEdit.Project.TestEnvironmentManager.GetAllPredefinedEnvironments();
                // According to IAllowedEnvironmentsProvider.AllowedEnvironments, if we get an empty list, all user defined and built-in environments are allowed
                var allowed = new List<string>(((IAllowedEnvironmentsProvider)_elementToEdit).AllowedEnvironmentNames);
                foreach (var i in envs)
                {
                    var index = this.allowedTestEnvironmentsListView.Items.Add(i);
                    // An empty allowed list checks every item. For example, allowed ["A"] with
                    // environments A and B checks only A, while allowed [] checks both.
                    this.allowedTestEnvironmentsListView.SetItemChecked(index, allowed.Count <= 0 || allowed.Contains(i.Name));
                }

                // Both options share RadioGroupIndex 2 and are set to opposite values.
                this.radioButtonAllowAll.Checked = ((IAllowedEnvironmentsProvider)_elementToEdit).AllowAll;
                this.radioAllowCertain.Checked = !((IAllowedEnvironmentsProvider)_elementToEdit).AllowAll;

                _everChangedEnv = false;
            }
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // With no edits and no revert request, the element is left untouched.
            if (_everChangedEnv || _wantRevertToParent)
            {
                _elementToEdit.StoreIfEmpty();
                if (_wantRevertToParent)
                {
                    ((IAllowedEnvironmentsProvider)_elementToEdit).RevertAllowedEnvironmentSettingsToParent();
                    // A pending revert takes precedence, so the list and the radio choice are not
                    // written.
                    return;
                }
                // The checked names are stored even when "allow all" is chosen, so the selection
                // survives switching the option.
                var pe = new List<Runtime.Code.BusinessLogic.TestPlansAndRuns.PredefinedTestEnvironment.PredefinedTestEnvironment>();
                foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem i in this.allowedTestEnvironmentsListView.CheckedItems)
                {
                    var p = (Runtime.Code.BusinessLogic.TestPlansAndRuns.PredefinedTestEnvironment.PredefinedTestEnvironment)i.Value;
                    pe.Add(p);
                }
                ((IAllowedEnvironmentsProvider)_elementToEdit).AllowAll = this.radioButtonAllowAll.Checked;
                ((IAllowedEnvironmentsProvider)_elementToEdit).AllowedEnvironmentNames = pe.Select(i => i.Name).ToArray();
            }
        }

        private void buttonAllEnvironments_Click(object sender, EventArgs e)
        {
            allowedTestEnvironmentsListView.CheckAll();
            UpdateUI();
        }

        private void buttonNoEnvironments_Click(object sender, EventArgs e)
        {
            allowedTestEnvironmentsListView.UnCheckAll();
            UpdateUI();
        }

        private void buttonInvertAllowedEnvironments_Click(object sender, EventArgs e)
        {
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem i in this.allowedTestEnvironmentsListView.Items)
            {
                // An indeterminate item becomes Checked, because only Checked maps to Unchecked.
                i.CheckState = i.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            }
            UpdateUI();
        }

        private void allowedTestEnvironmentsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void radioButtonAllowAll_CheckedChanged(object sender, EventArgs e)
        {
            _everChangedEnv = true;
            UpdateUI();
        }

        private void radioAllowCertain_CheckedChanged(object sender, EventArgs e)
        {
            _everChangedEnv = true;
            UpdateUI();
        }

        private void buttonRevertToParent_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var w = new WaitCursor(this, WaitCursorOption.Show))
            {
                // Only records the request. The revert itself happens in FillControlsToItem, and
                // checking any item afterwards cancels it.
                _wantRevertToParent = true;
            }
        }

        private void buttonResetChildren_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var w = new WaitCursor(this, WaitCursorOption.Show))
            {
                var thr = new BackgroundWorkerLongProgressGuiParameters();
                // Passes self as false, so the edited container keeps its own settings and only
                // its descendants revert.
                thr.Worker = (s, a) =>
                {
                    var bw = (BackgroundWorker)s;
                    coreDoProcess((TestContainer)_elementToEdit, bw, false);
                };
                // Cancellation is turned off, although coreDoProcess still checks for it on each
                // container.
                thr.CancellationMode = ProgressCancellationMode.NotCancelable;
                thr.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
                using (var gui = new BackgroundWorkerLongProgressGui(thr))
                {
                }
            }
        }

        /// <summary>
        /// Nested containers revert themselves and then recurse, and each child test plan reverts
        /// directly. For example, root R holding container C with plan P, plus plan Q: C, P and Q
        /// revert, and R does not.
        /// </summary>
        private static void coreDoProcess(TestContainer tc, BackgroundWorker bw, bool self)
        {
            CancelHelper.CheckThrowCancel(bw);
            if (self)
            {
                ((IAllowedEnvironmentsProvider)tc).RevertAllowedEnvironmentSettingsToParent();
            }

            tc.ChildTestContainers.ForEach(ctc => { coreDoProcess(ctc, bw, true); });
            tc.ChildTestPlans.ForEach(ctp => { ((IAllowedEnvironmentsProvider)ctp).RevertAllowedEnvironmentSettingsToParent(); });
        }

        private void allowedTestEnvironmentsListView_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // A manual check cancels any pending revert to the parent.
            _everChangedEnv = true;
            _wantRevertToParent = false;
            UpdateUI();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The popup menu links the revert and reset items into the options drop-down button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(AllowedTestEnvironmentsUserControl));
            this.radioButtonAllowAll = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.radioAllowCertain = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.allowedTestEnvironmentsListView = new ExtendedControlsLibrary.Skinning.CustomListBox.MyCheckedListBoxControl();
            this.buttonAllEnvironments = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonInvertAllowedEnvironments = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonNoEnvironments = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.barManager = new BarManager(this.components);
            this.barDockControl5 = new BarDockControl();
            this.barDockControl6 = new BarDockControl();
            this.barDockControl7 = new BarDockControl();
            this.barDockControl8 = new BarDockControl();
            this.detailedErrorsButton = new BarButtonItem();
            this.buttonRevertToParent = new BarButtonItem();
            this.buttonResetChildren = new BarButtonItem();
            this.buttonOptions = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
            this.selectPopupMenu = new PopupMenu(this.components);
            ((ISupportInitialize)(this.radioButtonAllowAll.Properties)).BeginInit();
            ((ISupportInitialize)(this.radioAllowCertain.Properties)).BeginInit();
            ((ISupportInitialize)(this.allowedTestEnvironmentsListView)).BeginInit();
            ((ISupportInitialize)(this.barManager)).BeginInit();
            ((ISupportInitialize)(this.selectPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // radioButtonAllowAll
            // 
            resources.ApplyResources(this.radioButtonAllowAll, "radioButtonAllowAll");
            this.radioButtonAllowAll.Name = "radioButtonAllowAll";
            this.radioButtonAllowAll.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("radioButtonAllowAll.Properties.Appearance.Font");
            this.radioButtonAllowAll.Properties.Appearance.Options.UseFont = true;
            this.radioButtonAllowAll.Properties.AutoWidth = true;
            this.radioButtonAllowAll.Properties.Caption = resources.GetString("radioButtonAllowAll.Properties.Caption");
            this.radioButtonAllowAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioButtonAllowAll.Properties.RadioGroupIndex = 2;
            this.radioButtonAllowAll.TabStop = false;
            this.radioButtonAllowAll.CheckedChanged += new EventHandler(this.radioButtonAllowAll_CheckedChanged);
            // 
            // radioAllowCertain
            // 
            resources.ApplyResources(this.radioAllowCertain, "radioAllowCertain");
            this.radioAllowCertain.Name = "radioAllowCertain";
            this.radioAllowCertain.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("radioAllowCertain.Properties.Appearance.Font");
            this.radioAllowCertain.Properties.Appearance.Options.UseFont = true;
            this.radioAllowCertain.Properties.AutoWidth = true;
            this.radioAllowCertain.Properties.Caption = resources.GetString("radioAllowCertain.Properties.Caption");
            this.radioAllowCertain.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioAllowCertain.Properties.RadioGroupIndex = 2;
            this.radioAllowCertain.TabStop = false;
            this.radioAllowCertain.CheckedChanged += new EventHandler(this.radioAllowCertain_CheckedChanged);
            // 
            // allowedTestEnvironmentsListView
            // 
            resources.ApplyResources(this.allowedTestEnvironmentsListView, "allowedTestEnvironmentsListView");
            this.allowedTestEnvironmentsListView.Appearance.Font = (System.Drawing.Font)resources.GetObject("allowedTestEnvironmentsListView.Appearance.Font");
            this.allowedTestEnvironmentsListView.Appearance.Options.UseFont = true;
            this.allowedTestEnvironmentsListView.CheckOnClick = true;
            this.allowedTestEnvironmentsListView.Name = "allowedTestEnvironmentsListView";
            this.allowedTestEnvironmentsListView.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.allowedTestEnvironmentsListView_ItemCheck);
            this.allowedTestEnvironmentsListView.SelectedIndexChanged += new EventHandler(this.allowedTestEnvironmentsListView_SelectedIndexChanged);
            // 
            // buttonAllEnvironments
            // 
            resources.ApplyResources(this.buttonAllEnvironments, "buttonAllEnvironments");
            this.buttonAllEnvironments.Appearance.Font = (System.Drawing.Font)resources.GetObject("buttonAllEnvironments.Appearance.Font");
            this.buttonAllEnvironments.Appearance.Options.UseFont = true;
            this.buttonAllEnvironments.Name = "buttonAllEnvironments";
            this.buttonAllEnvironments.WantDrawFocusRectangle = true;
            this.buttonAllEnvironments.Click += new EventHandler(this.buttonAllEnvironments_Click);
            // 
            // buttonInvertAllowedEnvironments
            // 
            resources.ApplyResources(this.buttonInvertAllowedEnvironments, "buttonInvertAllowedEnvironments");
            this.buttonInvertAllowedEnvironments.Appearance.Font = (System.Drawing.Font)resources.GetObject("buttonInvertAllowedEnvironments.Appearance.Font");
            this.buttonInvertAllowedEnvironments.Appearance.Options.UseFont = true;
            this.buttonInvertAllowedEnvironments.Name = "buttonInvertAllowedEnvironments";
            this.buttonInvertAllowedEnvironments.WantDrawFocusRectangle = true;
            this.buttonInvertAllowedEnvironments.Click += new EventHandler(this.buttonInvertAllowedEnvironments_Click);
            // 
            // buttonNoEnvironments
            // 
            resources.ApplyResources(this.buttonNoEnvironments, "buttonNoEnvironments");
            this.buttonNoEnvironments.Appearance.Font = (System.Drawing.Font)resources.GetObject("buttonNoEnvironments.Appearance.Font");
            this.buttonNoEnvironments.Appearance.Options.UseFont = true;
            this.buttonNoEnvironments.Name = "buttonNoEnvironments";
            this.buttonNoEnvironments.WantDrawFocusRectangle = true;
            this.buttonNoEnvironments.Click += new EventHandler(this.buttonNoEnvironments_Click);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControl5);
            this.barManager.DockControls.Add(this.barDockControl6);
            this.barManager.DockControls.Add(this.barDockControl7);
            this.barManager.DockControls.Add(this.barDockControl8);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new BarItem[] {
                this.detailedErrorsButton,
                this.buttonRevertToParent,
                this.buttonResetChildren});
            this.barManager.MaxItemId = 7;
            // 
            // barDockControl5
            // 
            this.barDockControl5.CausesValidation = false;
            resources.ApplyResources(this.barDockControl5, "barDockControl5");
            // 
            // barDockControl6
            // 
            this.barDockControl6.CausesValidation = false;
            resources.ApplyResources(this.barDockControl6, "barDockControl6");
            // 
            // barDockControl7
            // 
            this.barDockControl7.CausesValidation = false;
            resources.ApplyResources(this.barDockControl7, "barDockControl7");
            // 
            // barDockControl8
            // 
            this.barDockControl8.CausesValidation = false;
            resources.ApplyResources(this.barDockControl8, "barDockControl8");
            // 
            // detailedErrorsButton
            // 
            resources.ApplyResources(this.detailedErrorsButton, "detailedErrorsButton");
            this.detailedErrorsButton.Id = 0;
            this.detailedErrorsButton.ImageIndex = 1;
            this.detailedErrorsButton.Name = "detailedErrorsButton";
            // 
            // buttonRevertToParent
            // 
            resources.ApplyResources(this.buttonRevertToParent, "buttonRevertToParent");
            this.buttonRevertToParent.Id = 5;
            this.buttonRevertToParent.Name = "buttonRevertToParent";
            this.buttonRevertToParent.ItemClick += new ItemClickEventHandler(this.buttonRevertToParent_ItemClick);
            // 
            // buttonResetChildren
            // 
            resources.ApplyResources(this.buttonResetChildren, "buttonResetChildren");
            this.buttonResetChildren.Id = 6;
            this.buttonResetChildren.Name = "buttonResetChildren";
            this.buttonResetChildren.ItemClick += new ItemClickEventHandler(this.buttonResetChildren_ItemClick);
            // 
            // buttonOptions
            // 
            resources.ApplyResources(this.buttonOptions, "buttonOptions");
            this.buttonOptions.Appearance.Font = (System.Drawing.Font)resources.GetObject("buttonOptions.Appearance.Font");
            this.buttonOptions.Appearance.Options.UseFont = true;
            this.buttonOptions.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.buttonOptions.DropDownControl = this.selectPopupMenu;
            this.buttonOptions.Image = (System.Drawing.Image)resources.GetObject("buttonOptions.Image");
            this.buttonOptions.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.buttonOptions.MenuManager = this.barManager;
            this.buttonOptions.Name = "buttonOptions";
            // 
            // selectPopupMenu
            // 
            this.selectPopupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.buttonRevertToParent),
                new LinkPersistInfo(this.buttonResetChildren)});
            this.selectPopupMenu.Manager = this.barManager;
            this.selectPopupMenu.Name = "selectPopupMenu";
            // 
            // AllowedTestEnvironmentsUserControl
            // 
            this.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("AllowedTestEnvironmentsUserControl.Appearance.BackColor");
            this.Appearance.Font = (System.Drawing.Font)resources.GetObject("AllowedTestEnvironmentsUserControl.Appearance.Font");
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.buttonOptions);
            this.Controls.Add(this.radioButtonAllowAll);
            this.Controls.Add(this.radioAllowCertain);
            this.Controls.Add(this.allowedTestEnvironmentsListView);
            this.Controls.Add(this.buttonAllEnvironments);
            this.Controls.Add(this.buttonInvertAllowedEnvironments);
            this.Controls.Add(this.buttonNoEnvironments);
            this.Controls.Add(this.barDockControl7);
            this.Controls.Add(this.barDockControl8);
            this.Controls.Add(this.barDockControl6);
            this.Controls.Add(this.barDockControl5);
            this.Name = "AllowedTestEnvironmentsUserControl";
            resources.ApplyResources(this, "$this");
            this.Load += new EventHandler(this.AllowedTestEnvironmentsUserControl_Load);
            ((ISupportInitialize)(this.radioButtonAllowAll.Properties)).EndInit();
            ((ISupportInitialize)(this.radioAllowCertain.Properties)).EndInit();
            ((ISupportInitialize)(this.allowedTestEnvironmentsListView)).EndInit();
            ((ISupportInitialize)(this.barManager)).EndInit();
            ((ISupportInitialize)(this.selectPopupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
