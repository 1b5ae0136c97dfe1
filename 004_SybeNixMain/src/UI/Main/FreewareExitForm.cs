/*
 * Decides whether to show a modal reminder dialog, and shows it at most once a day unless a
 * configuration switch forces it. CheckShow passes three gates, then a license check and a
 * persisted last-shown time, before it opens the form, which centers itself on load.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.App;
using SybeNix.Runtime.Code.Licensing;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.Common;

namespace SybeNix.Main.UI.Main
{
    public partial class FreewareExitForm : ExtendedFormBase
    {
        public FreewareExitForm()
        {
            InitializeComponent();
            BackgroundImageLayout = ImageLayout.None;
        }

        /// <summary>
        /// Read fresh from the app settings on each access; when true it skips both the license
        /// check and the one-day wait, though not the three gates in CheckShow.
        /// </summary>
        protected static bool forceShow
        {
            get
            {
                return ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["FreewarePleaseBeFairForm.forceShow"]);
            }
        }

        public static void CheckShow()
        {
            if (ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["disableTrialVersionForm"]) == false
                && MainHost.Current.ForcedApplicationExit == false
                && SybeNixCommandLineInfo.Current.IsNonblockingGui == false)
            {
                if ((LicensingManager.Current.HasLicenseCode(SybeNix.Runtime.Code.Licensing.LicenseCodes.FreewareExitForm) == false) || forceShow == true)
                {
                    var lastShownTime = ConvertHelper.ToDateTime(PersistanceHelper.RestoreValue("FreewarePleaseBeFairForm.LastShown"));
                    // Example: last shown at 10:00 yesterday and now 10:00 today makes both sides
                    // equal, so it shows; at 09:59 it does not.
                    if (lastShownTime <= DateTime.Now.AddDays(-1) || forceShow == true)
                    {
                        // Stored before the dialog opens, so the next one-day window starts from
                        // this call.
                        PersistanceHelper.SaveValue("FreewarePleaseBeFairForm.LastShown", DateTime.Now);

                        using (var dialog = new FreewareExitForm())
                        {
                            dialog.ShowDialog(Form.ActiveForm);
                        }
                    }
                }
            }
        }

        private void FreewareExitForm_Load(object sender, EventArgs e)
        {
            CenterToScreen();
            UpdateUI();
        }

        private void linkLabel1_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            MainHost.Current.ExecuteOnlineCommand("BuyLicenseInOnlineShop");
        }

        private void FreewareExitForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
