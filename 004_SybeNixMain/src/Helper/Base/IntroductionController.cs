/*
 * Shows a feature's introduction message the first time it is asked for, and afterwards never
 * again. The shown-flag is kept per introduction in persisted storage.
 */
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using SybeNix.AppVersion;
using SybeNix.Main.Properties;

namespace SybeNix.Main.Helper.Base
{
    /// <summary>
    /// Shows the introduction to a feature the first time the user reaches it, and never again.
    /// </summary>
    public static class IntroductionController
    {
        public static void CheckAskShowIntroduction(KnownIntroductions introduction)
        {
            // The key contains the enum value's name, so each introduction has its own flag.
            var key = "IntroductionShown." + introduction;
            // If nothing is stored yet, the value counts as false, so the message is shown.
            if (ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(key), false))
            {
                return;
            }

            // The flag is saved before the message appears, so even an interrupted message is not
            // offered again.
            PersistanceHelper.SaveValue(key, true);
            MyMessageBox.Show(new MyMessageBoxInformation
                                  {
                                      Owner = Form.ActiveForm,
                                      Text = Resources.ResourceManager.GetString("Introduction" + introduction),
                                      Caption = $"SybeNix Management {AppVersionInfo.Version.Major}",
                                      Buttons = MessageBoxButtons.OK,
                                      Icon = MessageBoxIcon.Information
                                  });
        }
    }
}
