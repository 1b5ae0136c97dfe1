/*
 * Opens the e-mail sending form, with an optional attachment and business object, only after the
 * configuration check passes; otherwise nothing is shown beyond the check's own dialog.
 */
using System.Windows.Forms;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessObjects.Base;

namespace SybeNix.Main.EMail
{
    internal static class EMailSendingController
    {
        #region Methods (public)
        public static void SendEMail(IWin32Window owner, string attachment = null, DBObjectBase obj = null)
        {
            if (EMailConfigurationController.CheckCanUseEMail(owner))
            {
                using (var frm = new SendEMailForm())
                {
                    frm.SetAttachment(attachment);
                    frm.SetElement(obj);
                    frm.ShowDialog(owner);
                }
            }
        }
        #endregion
    }
}
