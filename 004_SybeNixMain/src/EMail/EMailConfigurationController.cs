/*
 * Decides whether e-mail can be used by checking the current project's SMTP setting and, when it
 * is missing, showing a dialog that depends on the user's role. Administrators are asked whether
 * to configure SMTP now and, on Yes, get the SMTP configuration form, after which the setting is
 * read again. Other users only get a notice. The result is true only when the project reports SMTP
 * as configured at the end.
 */
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

namespace SybeNix.Main.EMail
{
    internal static class EMailConfigurationController
    {
        #region Methods (private)
        /// <summary>
        /// Gets, whether the current user has the necessary rights
        /// </summary>
        private static bool isAdmin
        {
            get
            {
                var host = MainHost.Current;
                var project = host.CurrentProject;

                // Short-circuiting keeps the role lookup from running when no project is loaded or
                // no current user is set; either case counts as not an administrator.
                if (project.IsLoaded && !DBObjectBase.IsNullOrEmpty(project.Settings.CurrentUser) &&
                    UserManager.UserHasRole(project.Settings.CurrentUser, UserRole.Administrator))
                {
                    return true;
                }

                return false;
            }
        }
        #endregion
        #region Methods (public)
        /// <summary>
        /// Checks, whether smtp mail has been configured and if not, offers the user to configure that now (if user has the necessary rights)
        /// </summary>
        public static bool CheckCanUseEMail(IWin32Window owner)
        {
            var host = MainHost.Current;

            // When SMTP is already configured, return at once without showing any dialog.
            if (host.CurrentProject.Settings.IsSmtpClientConfigured)
            {
                return true;
            }

            MyMessageBoxInformation mb;

            if (isAdmin)
            {
                // The chained SetButtonText calls relabel the Yes and No buttons, and their result
                // is the box that gets shown.
                mb = new MyMessageBoxInformation
                {
                    Owner = owner,
                    Text = Properties.Resources.SR_MainForm_inviteWebAccessUsersButton_ItemClick_,
                    Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Question
                }.SetButtonText(DialogResult.Yes, Properties.Resources.SR_Configure).SetButtonText(DialogResult.No, Properties.Resources.SR_Cancel);

                if (MyMessageBox.Show(mb) == DialogResult.Yes)
                {
                    using (var frm = new SmtpConfigurationForm())
                    {
                        frm.ShowDialog(owner);
                    }

                    // The setting is read again instead of trusting the form's dialog result, so
                    // closing the form without a saved configuration still yields false.
                    return host.CurrentProject.Settings.IsSmtpClientConfigured;
                }

                return false;
            }
            // Users without the administrator role only get an OK notice and can't reach the
            // configuration form.
            mb = new MyMessageBoxInformation
            {
                Owner = owner,
                Text = Properties.Resources.SR_MainForm_SendEMailButton_ItemClick,
                Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                Buttons = MessageBoxButtons.OK,
                Icon = MessageBoxIcon.Exclamation
            };

            MyMessageBox.Show(mb);
            return false;
        }

        #endregion
    }
}
