/*
 * Edits two options held by MainHost.Current.Options: the startup behaviour, and whether exported
 * documents open after exporting. On load, the combo box is filled with the StartupBehaviour
 * values and the controls with the current options. Only the OK button copies the controls back,
 * so Cancel leaves the options as they were.
 */
using System;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.AppHost;

namespace SybeNix.Main.Main
{
    /// <summary>
    /// The user's program options; OK stores them.
    /// </summary>
    public partial class OptionsForm : ExtendedFormBase
    {
        public OptionsForm()
        {
            InitializeComponent();
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            startupBehaviourComboBox.Initialize(typeof(StartupBehaviour), null);
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            var options = MainHost.Current.Options;
            startupBehaviourComboBox.SelectedValue = options.StartupBehaviour;
            openExportDocumentsCheckEdit.Checked = options.OpenExportDocumentsAfterExporting;
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();
            var options = MainHost.Current.Options;
            // With no selection, or a value of another type, the stored behaviour is kept.
            if (startupBehaviourComboBox.SelectedValue is StartupBehaviour behaviour)
            {
                options.StartupBehaviour = behaviour;
            }

            options.OpenExportDocumentsAfterExporting = openExportDocumentsCheckEdit.Checked;
        }

        private void optionsForm_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, so loading the form at design time does not touch MainHost.
            if (!DesignMode)
            {
                InitiallyFillLists();
                FillItemToControls();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            FillControlsToItem();
        }
    }
}
