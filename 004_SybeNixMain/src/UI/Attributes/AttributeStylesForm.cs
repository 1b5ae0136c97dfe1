/*
 * Lets the user edit the current project's attribute styles and pick a default style for each of
 * nine kinds of item. On load, the form restores its saved window state and refills every style
 * selector. It then shows the defaults read from the project settings. On closing, it writes the
 * selections back, stores the settings and saves the window state. When the style list reports a
 * new, edited or deleted style, the selectors are saved, refilled and reloaded so their lists
 * match the styles. Every read and write goes through MainHost.Current.CurrentProject.Settings.
 */
using System;
using System.Windows.Forms;
using SybeNix.Main.Helper.Base;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.AppHost;

namespace SybeNix.Main.UI.Attributes
{
    public partial class AttributeStylesForm : ExtendedFormBase
    {
        public AttributeStylesForm()
        {
            InitializeComponent();
        }

        #region Fill Lists

        /// <summary>
        /// Reloads the choice list of all nine selectors; FillItemToControls applies the selections
        /// afterwards, so it must run after this.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            defaultAttributeStyleProjectControl.Refill();
            defaultAttributeStyleTestCaseControl.Refill();
            defaultAttributeStyleTestContainerControl.Refill();
            defaultAttributeStyleTestPlanControl.Refill();
            defaultAttributeStyleTestSuitControl.Refill();
            defaultAttributeStylePlannedTestCaseControl.Refill();
            defaultAttributeStylePlannedTestSuitControl.Refill();
            defaultAttributeStyleForPlannedTestCaseResultItemsControl.Refill();
            defaultAttributeStyleForUsersControl.Refill();
        }
        #endregion

        #region Fill FieldControls

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            var attributeStyles = MainHost.Current.CurrentProject.Settings.SettingsAttributeStyles;
            defaultAttributeStyleProjectControl.SelectedStyle = attributeStyles.DefaultAttributeStyleForProjects;
            defaultAttributeStyleTestCaseControl.SelectedStyle = attributeStyles.DefaultAttributeStyleForTestCases;
            defaultAttributeStyleTestContainerControl.SelectedStyle = attributeStyles.DefaultAttributeStyleForTestContainers;
            defaultAttributeStyleTestPlanControl.SelectedStyle = attributeStyles.DefaultAttributeStyleForTestPlans;
            // The "Suit" controls map to the "TestUnits" settings, here and in FillControlsToItem.
            defaultAttributeStyleTestSuitControl.SelectedStyle = attributeStyles.DefaultAttributeStyleForTestUnits;
            defaultAttributeStylePlannedTestCaseControl.SelectedStyle = attributeStyles.DefaultAttributeStyleForPlannedTestCases;
            defaultAttributeStylePlannedTestSuitControl.SelectedStyle = attributeStyles.DefaultAttributeStyleForPlannedTestUnits;
            defaultAttributeStyleForPlannedTestCaseResultItemsControl.SelectedStyle = attributeStyles.DefaultAttributeStyleForPlannedTestCaseResultItems;
            defaultAttributeStyleForUsersControl.SelectedStyle = attributeStyles.DefaultAttributeStyleForUsers;
        }

        /// <summary>
        /// Copies all nine selections into the project settings and persists them with Store. It
        /// runs on every close and before each refill.
        /// </summary>
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            var projectSettings = MainHost.Current.CurrentProject.Settings;
            var x = projectSettings.SettingsAttributeStyles;
            x.DefaultAttributeStyleForProjects = defaultAttributeStyleProjectControl.SelectedStyle;
            x.DefaultAttributeStyleForTestCases = defaultAttributeStyleTestCaseControl.SelectedStyle;
            x.DefaultAttributeStyleForTestContainers = defaultAttributeStyleTestContainerControl.SelectedStyle;
            x.DefaultAttributeStyleForTestPlans = defaultAttributeStyleTestPlanControl.SelectedStyle;
            x.DefaultAttributeStyleForTestUnits = defaultAttributeStyleTestSuitControl.SelectedStyle;
            x.DefaultAttributeStyleForPlannedTestCases = defaultAttributeStylePlannedTestCaseControl.SelectedStyle;
            x.DefaultAttributeStyleForPlannedTestUnits = defaultAttributeStylePlannedTestSuitControl.SelectedStyle;
            x.DefaultAttributeStyleForPlannedTestCaseResultItems = defaultAttributeStyleForPlannedTestCaseResultItemsControl.SelectedStyle;
            x.DefaultAttributeStyleForUsers = defaultAttributeStyleForUsersControl.SelectedStyle;

            projectSettings.Store();
        }
        #endregion Fill Controls

        #region Event Handlers
        private void attributeStylesForm_Load(object sender, EventArgs e)
        {
            // The DesignMode guard keeps designer loading from touching saved window state or
            // project settings.
            if (!DesignMode)
            {
                WinFormsPersistanceHelper.RestoreState(this);

                // Lists are filled before selections are applied, so each SelectedStyle is set
                // against a loaded list; UpdateUI runs last to reflect the final state.
                CenterToParent();
                InitiallyFillLists();
                FillItemToControls();
                UpdateUI();
            }
        }

        private void attributeStylesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // No close reason or dialog result is checked, so selections are stored however the
            // form closes.
            FillControlsToItem();
            WinFormsPersistanceHelper.SaveState(this);
        }
        #endregion

        /// <summary>
        /// This handler is wired to seven of the nine selectors; the user and result-item selectors
        /// do not trigger it.
        /// </summary>
        private void attributeStyleSelectControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Saving first keeps choices the user has not stored yet. FillItemToControls reads back
        /// from the settings, so without that first step a refill would show the previously stored
        /// values instead.
        /// </summary>
        private void refillDropDowns()
        {
            FillControlsToItem();

            InitiallyFillLists();
            FillItemToControls();
        }

        /// <summary>
        /// Adding, editing or deleting a style can change which styles the selectors offer, so each
        /// of the three handlers refills them.
        /// </summary>
        private void attributeStylesControl1_AfterNew(object sender, EventArgs e)
        {
            refillDropDowns();
        }

        private void attributeStylesControl1_AfterEdit(object sender, EventArgs e)
        {
            refillDropDowns();
        }

        private void attributeStylesControl1_AfterDelete(object sender, EventArgs e)
        {
            refillDropDowns();
        }

    }
}
