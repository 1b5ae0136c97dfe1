/*
 * Lists the current project's external tool templates and lets the user add, edit or delete them.
 * Each change is stored at once, and the list is then reloaded from the manager. New and Edit go
 * through the edit dialog and store only when the user confirms with OK. Edit works on a clone, so
 * cancelling leaves the listed template untouched. The window state is restored on load and saved
 * when the form closes.
 */
using System;
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.ExternalTools;

namespace SybeNix.Main.ExternalTools
{
    /// <summary>
    /// The project's external tool templates, each stored as soon as it is added, edited or
    /// deleted.
    /// </summary>
    public partial class CannedExternalToolsForm : ExtendedFormBase
    {
        public CannedExternalToolsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new manager for the current project is built on every access, so nothing is cached
        /// between calls.
        /// </summary>
        private static ExternalToolCallManager manager => new ExternalToolCallManager(MainHost.Current.CurrentProject);

        /// <summary>
        /// This is null when nothing is selected or the selected item is not a template.
        /// </summary>
        private CannedExternalToolCall selected => cannedToolsListBox.SelectedItem as CannedExternalToolCall;

        public override void UpdateUI()
        {
            base.UpdateUI();
            // Edit and Delete are usable only while a template is selected.
            buttonEdit.Enabled = buttonDelete.Enabled = selected != null;
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            // The list is cleared first, so a reload never shows a template twice.
            cannedToolsListBox.Items.Clear();
            foreach (var call in manager.GetAllCannedExternalToolCalls())
            {
                cannedToolsListBox.Items.Add(call);
            }
        }

        /// <summary>
        /// Opens the template in the edit dialog; true when the user confirmed it.
        /// </summary>
        private bool edit(CannedExternalToolCall call)
        {
            // The using block disposes the dialog once its result has been read.
            using (var form = new CannedExternalToolEditForm())
            {
                form.Initialize(call);
                return form.ShowDialog(this) == DialogResult.OK;
            }
        }

        private void refill()
        {
            FillItemToControls();
            UpdateUI();
        }

        private void cannedExternalToolsForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // State is restored before centring and filling, so the list is filled into the
                // restored window.
                RestoreState();
                CenterToParent();
                refill();
            }
        }

        private void cannedExternalToolsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            PersistState();
        }

        private void cannedToolsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            var call = manager.CreateNewCannedExternalToolCall();
            // A new template is stored only on OK; after Cancel it is not stored.
            if (edit(call))
            {
                call.Store();
                refill();
            }
        }

        /// <summary>
        /// The dialog edits a copy, so Cancel leaves the template as it was.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            var call = selected;
            // Double-clicking the list also lands here, possibly with nothing selected, so this
            // guard is needed.
            if (call == null)
            {
                return;
            }

            var clone = (CannedExternalToolCall)call.Clone();
            if (edit(clone))
            {
                // Confirmed changes are copied from the clone into the listed template, which is
                // then stored.
                call.CopyFrom(clone);
                call.Store();
                refill();
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            var call = selected;
            // The message box is shown only when a template is selected. Its default button is No,
            // so pressing Enter does not delete.
            if (call != null && MyMessageBox.Show(new MyMessageBoxInformation
                {
                    Owner = this,
                    Text = Resources.SR_ConfirmDeleteCannedExternalTool,
                    Caption = Text,
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Question,
                    DefaultButton = MessageBoxDefaultButton.Button2
                }) == DialogResult.Yes)
            {
                call.Delete();
                refill();
            }
        }
    }
}
