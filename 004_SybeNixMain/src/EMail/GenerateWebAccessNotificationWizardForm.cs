/*
 * Mails the chosen users of the current project a subject and body that the user types. When the
 * form loads it lists every active user with a non-blank e-mail address and checks them all. OK
 * stays enabled while at least one user is checked and the trimmed subject is not empty. On OK the
 * send runs behind a progress window that cannot be cancelled. Any exception from the send is kept
 * and reported after the progress window, instead of escaping the worker.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.EMails;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

namespace SybeNix.Main.EMail
{
    /// <summary>
    /// Tells the chosen users of the project by mail that they can work with it over the web access.
    /// </summary>
    public partial class GenerateWebAccessNotificationWizardForm : ExtendedFormBase
    {
        public GenerateWebAccessNotificationWizardForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Offers every active user with an e-mail address, all checked.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            usersListBox.Items.Clear();
            // The list is sorted by each user's display text, ignoring case, so "anna" and "Anna"
            // sort together. Users whose address is only whitespace are left out, which keeps an
            // empty address out of the send.
            foreach (var user in MainHost.Current.CurrentProject.UserManager.GetAllUsers()
                .Where(user => user.IsActive && !string.IsNullOrWhiteSpace(user.EMail))
                .OrderBy(user => user.ToString(), StringComparer.OrdinalIgnoreCase))
            {
                usersListBox.Items.Add(user, true);
            }
        }

        public override void UpdateUI()
        {
            base.UpdateUI();
            // Trimming means a subject made only of spaces still leaves OK disabled.
            buttonOK.Enabled = usersListBox.CheckedItemsCount > 0 && subjectTextBox.Text.Trim().Length > 0;
        }

        private void generateWebAccessNotificationWizardForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                InitiallyFillLists();
                UpdateUI();
            }
        }

        private void control_Changed(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            var info = new EMailInformation
            {
                MessageSubject = subjectTextBox.Text.Trim(),
                MessageBody = contentMemoEdit.Text.Trim(),
                ReceiverEMailAddresses = usersListBox.CheckedItems.Select(item => ((User)item.Value).EMail.Trim()).ToArray(),
                EMailPlaceholderReplacer = new DefaultEMailPlaceholderReplacer(null)
            };

            Exception error = null;
            // The project is read once here, so the worker and the send use the same project
            // instance.
            var project = MainHost.Current.CurrentProject;
            using (new BackgroundWorkerLongProgressGui(new BackgroundWorkerLongProgressGuiParameters
            {
                Worker = delegate
                {
                    try
                    {
                        new Runtime.Code.BusinessLogic.EMails.EMailSendingController(project, project.Settings.CurrentUser, MainHost.Current).SendEMailMessages(info);
                    }
                    catch (Exception ex)
                    {
                        // The exception is stored in the captured local rather than rethrown, and
                        // is checked once the progress block has ended.
                        error = ex;
                    }
                },
                Text = Resources.SR_SendEMailForm_Generating_and_sending_mail,
                CancellationMode = ProgressCancellationMode.NotCancelable,
                OwnerForm = this
            }))
            {
            }

            // The dialog result is set only when sending succeeded, so after a failure the error
            // is reported and the result stays unset.
            if (error == null)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MainHost.Current.NotifyAboutException(error);
            }
        }
    }
}
