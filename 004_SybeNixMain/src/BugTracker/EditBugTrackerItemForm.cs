/*
 * Wraps an edit control as a dialog. The caller fills it through SetAdvancedSettings and, after
 * OK, reads the values back through the Get methods. On load the control is initialized and the
 * form grows to fit the fields. OK first checks the required fields and only then stores the
 * control's values to the item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.Attachments;

namespace SybeNix.Main.BugTracker
{
    /// <summary>
    /// Asks for the fields of a new issue or a note to an issue; OK takes the values over only
    /// when all required fields are filled.
    /// </summary>
    public partial class EditBugTrackerItemForm : ExtendedFormBase
    {
        public EditBugTrackerItemForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands all values to the edit control unchanged; the form keeps no copy, so the Get
        /// methods read back whatever the control holds.
        /// </summary>
        public void SetAdvancedSettings(bool isNew, Dictionary<string, string> advancedSettings,
            ConfigureBugEnteringFieldInfoCollection bugEnteringFieldInfos, string summary, string description,
            AttachmentCollection attachments)
        {
            editControl.SetAdvancedSettings(isNew, advancedSettings, bugEnteringFieldInfos, summary, description, attachments);
        }

        public Dictionary<string, string> GetAdvancedSettings() => editControl.GetAdvancedSettings();

        public string GetSummary() => editControl.GetSummary();

        public string GetDescription() => editControl.GetDescription();

        public AttachmentCollection GetAttachments() => editControl.GetAttachments();

        private void EditBugTrackerItemForm_Load(object sender, EventArgs e)
        {
            // Initialize runs before the height step reads the control's MinimumSize; for example,
            // a MinimumSize height of 400 against an InitialHeight of 300 adds 100 pixels, while a
            // smaller minimum adds 0 rather than shrinking the form.
            editControl.Initialize();
            // The form grows by what the fields need beyond the control's designed height.
            Height += Math.Max(0, editControl.MinimumSize.Height - editControl.InitialHeight);
            // Centering comes after the resize, so the grown form is the one that gets centered.
            CenterToParent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!editControl.AreAllRequiredFieldsFilled())
            {
                // Resetting DialogResult to None keeps the modal dialog open, so the user can fill
                // the missing fields.
                DialogResult = DialogResult.None;
                MyMessageBox.Show(new MyMessageBoxInformation
                {
                    Owner = this,
                    Text = Resources.EditBugTrackerItemForm_RequiredFieldsMissing,
                    Caption = Text,
                    Buttons = MessageBoxButtons.OK,
                    Icon = MessageBoxIcon.Information
                });
                return;
            }

            // This is reached only after the required-field check passes, so the item is never
            // written with required fields empty.
            editControl.StoreToItem();
        }
    }
}
