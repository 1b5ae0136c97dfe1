/*
 * Lets a user edit an attachment's readable name and remarks in a dialog. Initialize must run
 * before the form loads, because Load calls FillItemToControls, which reads the stored attachment.
 * On load, saved form state is restored and the controls are filled from the attachment. OK copies
 * the name and remarks back before its DialogResult closes the dialog, while Cancel writes nothing
 * back. The file name is shown read-only and is never written back.
 */
using System;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.Attachments;
using SybeNix.Runtime.Code.BusinessObjects.Base;

namespace SybeNix.Main.UI.Attachments
{
    public partial class AttachmentEditForm : ExtendedFormBase
    {
        #region Constructors

        public AttachmentEditForm()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Props

        SybeNix.Runtime.Code.BusinessLogic.Attachments.Attachment
        _attachment;

        #endregion Props

        #region Methods

        /// <summary>
        /// Keeps the attachment that both fill methods read and write.
        /// </summary>
        public void Initialize(DBObjectBase attachmentParent, Attachment attachment)
        {
            _attachment = attachment;
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            textBoxFileName.Text = _attachment.FileName;

            // do not show open button if we add a new attachment
            buttonOpen.Enabled = _attachment.FileExists;

            textBoxUserReadableName.Text = _attachment.UserReadableName;
            textBoxRemarks.Text = _attachment.Remarks;
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            _attachment.UserReadableName = textBoxUserReadableName.Text;
            _attachment.Remarks = textBoxRemarks.Text;
        }

        private void AttachmentEditForm_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where no attachment has been set.
            if (!DesignMode)
            {
                WinFormsPersistanceHelper.RestoreState(this);
                CenterToParent();
                InitiallyFillLists();
                FillItemToControls();
                UpdateUI();
            }
        }

        private void AttachmentEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WinFormsPersistanceHelper.SaveState(this);
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            // Reachable only when FileExists enabled the button at load.
            Host.Current.ShellExecute(_attachment.FilePath.FullName);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            FillControlsToItem();

            // NOTE: the form is closed by the DialogResult property of the OK button
        }

        #endregion Methods

        private void AttachmentEditForm_Shown(object sender, EventArgs e)
        {
            // Focus goes to the name field because the file name box is read-only and not a tab
            // stop.
            textBoxUserReadableName.Focus();
        }
    }
}
