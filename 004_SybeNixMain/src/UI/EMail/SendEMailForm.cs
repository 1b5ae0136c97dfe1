/*
 * Shows a dialog for sending an email. The user picks a stored email text, edits the recipients,
 * subject and body, and sends the message through UserController while a progress window is shown.
 * On load, the form restores its saved state and the receiver history, fills the template list
 * once, and then sets the Send button's enabled state. Every text change checks the Send button
 * again. On success, the receiver text is added to the history, a confirmation is shown and the
 * form closes; on failure, the error is shown and DialogResult becomes Cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.UI.Helper.Base;
using DevExpress.XtraEditors;
using SybeNix.Main.UI.Helper;
using Ralvenor.VoyagerLibrary.Common.Collections;
using Ralvenor.VoyagerLibrary.Tools;
using SybeNix.Main.UI.Helper.Progress;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.Runtime.Code.BusinessObjects.EMail;
using SybeNix.Runtime.Code.Helper;
using SybeNix.Main.Properties;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.Main.UI.Helper.CustomControl;

namespace SybeNix.Main.UI.EMail
{
    public partial class SendEMailForm : ExtendedFormBase
    {
        /// <summary>
        /// Set once the template list has been built, so refillComboBox fills it at most once per
        /// form instance; it stays false if the manager returns null, which lets a later call try
        /// again.
        /// </summary>
        bool _isFilled = false;

        public SendEMailForm()
        {
            InitializeComponent();
        }

        private void SelectEMailTextControl_SelectedValueChanged(object sender, EventArgs e)
        {
            // The cast yields null for any item that is not a MyTuple<string, EMailText>, and the
            // null check then leaves the subject and body unchanged.
            var customEMailText1 = SelectEMailTextControl.SelectedItem as MyTuple<string, EMailText>;
            if (customEMailText1 != null && customEMailText1.Item2 != null)
            {
                // Picking a template overwrites whatever the user has already typed into the
                // subject and body.
                SubjectControl.Text = customEMailText1.Item2.Subject;
                ContentControl.Text = customEMailText1.Item2.Content;
            }
        }

        private void refillComboBox()
        {
            // The texts are fetched even in design mode; only the combo box update is skipped
            // there.
            EMailTextCollection emailTexts = AppHost.Host.Current.CurrentProject.EMailTextManager.GetEMailTexts();
            if (!DesignMode)
            {
                if (!_isFilled && emailTexts != null)
                {
                    SelectEMailTextControl.Properties.Items.Clear();
                    _isFilled = true;

                    List<MyTuple<string, EMailText>> elements = emailTexts.Select(text => new MyTuple<string, EMailText>(text.Name, text)).ToList();
                    // Ordinal comparison sorts by character code, so upper-case names come before
                    // lower-case ones, for example "Zeta" before "alpha".
                    elements.Sort((left, right) => string.Compare(left.Item1, right.Item1, StringComparison.Ordinal));

                    foreach (MyTuple<string, EMailText> element in elements)
                    {
                        SelectEMailTextControl.Properties.Items.Add(element);
                    }
                    // Shows one row per template up to 20: 7 templates give 7 rows, and 35 give 20
                    // rows with scrolling.
                    SelectEMailTextControl.Properties.DropDownRows = elements.Count < 20 ? elements.Count : 20;
                }
            }
        }

        protected override void UpdateUI()
        {
            base.UpdateUI();
            // Send needs a recipient and at least a subject or a body. Each address split from the
            // trimmed recipient text must also pass the address check.
            SendButton.Enabled =
                ReceiverControl.Text.Trim().Length > 0
                && (SubjectControl.Text.Trim().Length > 0 || ContentControl.Text.Trim().Length > 0)
                && StringHelper.SplitEMailAddresses(ReceiverControl.Text.Trim(), true).Any()
                && StringHelper.SplitEMailAddresses(ReceiverControl.Text.Trim(), true).All(address => StringHelper.IsValidEMailAddress(address.Trim()));
        }

        protected override void InitiallyFillLists()
        {
            refillComboBox();
        }

        private void SendEMailForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                this.RestoreState();
                CenterToParent();
                InitiallyFillLists();
                // The receiver history and the saved field texts are restored after
                // FillItemToControls, and UpdateUI runs last so the Send button matches the
                // restored texts.
                FillItemToControls();
                ReceiverControl.LoadHistory();
                ReceiverControl.RestoreState();
                SubjectControl.RestoreState();
                ContentControl.RestoreState();

                UpdateUI();
            }
        }

        private void SendButton_Click(object sender, EventArgs e)
        {
            // The address is split and trimmed the same way UpdateUI checks it, so the addresses
            // sent are the ones that enabled the button.
            List<string> _allReceivers = new List<string>(StringHelper.SplitEMailAddresses(ReceiverControl.Text.Trim(), true));
            for (int i = 0; i < _allReceivers.Count; i++)
            {
                _allReceivers[i] = _allReceivers[i].Trim();
            }
            EMailInformation info = new EMailInformation
            {
                MessageSubject = SubjectControl.Text.Trim(),
                MessageBody = ContentControl.Text.Trim(),
                ReceiverEMailAddresses = _allReceivers.ToArray()
            };

            Exception error = null;
            var host = SybeNix.Main.Code.AppHost.Host.Current;
            // The work delegate catches every exception into error instead of letting it escape,
            // and error is checked only after the using block has disposed the progress GUI.
            using (new BackgroundWorkerLongProgressGui(host, (sender2, args2) =>
                                                                 {
                                                                     try
                                                                     {
                                                                         UserController uc = new UserController(SybeNix.Main.Code.AppHost.Host.Current.CurrentProject, SybeNix.Main.Code.AppHost.Host.Current.CurrentProject.Settings.CurrentUser, SybeNix.Main.Code.AppHost.Host.Current);
                                                                         uc.SendEMailMessages(info);
                                                                     }
                                                                     catch (Exception ex)
                                                                     {
                                                                         error = ex;
                                                                     }
                                                                 }, Resources.SR_SendEMailForm_Generating_and_sending_mail, ProgressCancellationMode.NotCancelable, this))
            {
            }

            if (error == null)
            {
                // The history item is added before Close, so the SaveHistory call in FormClosing
                // saves the new receiver.
                ReceiverControl.AddHistoryItem();
                MyMessageBox.Show(
                    new MyMessageBoxInformation
                    {
                        Owner = this,
                        Text = Resources.SR_SendEmailForm_Send_Email_Sucessful,
                        Caption = "SybeNix Management",
                        Buttons = MessageBoxButtons.OK,
                        Icon = MessageBoxIcon.Information
                    });
                Close();
            }
            else
            {
                MyMessageBox.Show(
                    new MyMessageBoxInformation
                    {
                        Owner = this,
                        Text = ErrorHelper.MakeIntelligentMessage(error),
                        Caption = "SybeNix Management",
                        Buttons = MessageBoxButtons.OK,
                        Icon = MessageBoxIcon.Error
                    });
                // SendButton carries DialogResult.OK; it is replaced here so a caller that reads
                // DialogResult can tell the send failed.
                DialogResult = DialogResult.Cancel;
            }
        }

        private void ContentControl_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void SubjectControl_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void ReceiverControl_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void SendEMailForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path, including cancel and success, and saves the form layout,
            // the receiver history and the field texts that SendEMailForm_Load restores.
            this.SaveState();
            ReceiverControl.SaveHistory();
            ReceiverControl.SaveState();
            SubjectControl.SaveState();
            ContentControl.SaveState();
        }
    }
}
