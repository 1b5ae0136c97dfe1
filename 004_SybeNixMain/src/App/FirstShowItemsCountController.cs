/*
 * Asks the user a question the first time a given ShowItem is reached and, on Yes, runs the online
 * command named after that item. A per-item counter kept through PersistanceHelper grows on each
 * call, and the dialog appears only when it first reaches one.
 */
using System;
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Properties;
namespace SybeNix.Main.App
{
    internal static class FirstShowItemsCountController
    {
        private const string Prefix = "FirstShowItems";
        private const int DefaultCount = 0;
        private const int FirstCount = 1;
        /// <summary>
        /// Reads the count stored under the item's key, adds one and saves it back before
        /// returning, so the count grows on every call.
        /// </summary>
        private static int IncrementGetCount(ShowItem showItem)
        {
            var val = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue(makeKey(showItem)), DefaultCount);
            val++;
            PersistanceHelper.SaveValue(makeKey(showItem), val);
            return val;
        }
        private static string makeKey(ShowItem value)
        {
            return string.Format("{0}-{1}", Prefix, value);
        }
        public static void CheckShowMessage(MainHost host, IWin32Window owner, ShowItem showItem)
        {
            var val = IncrementGetCount(showItem);
            // The count was saved before the dialog, so answering No still keeps the question from
            // appearing again for this item.
            if (val == FirstCount)
            {
                var msg = new MyMessageBoxInformation
                {
                    Owner = owner,
                    Text = showItem.GetEnumDescription(),
                    Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Question,
                    DefaultButton = MessageBoxDefaultButton.Button1,
                };
                msg.SetButtonText(DialogResult.Yes, Resources.SR_Read);
                msg.SetButtonText(DialogResult.No, Resources.SR_NoThanks);
                var dr = MyMessageBox.Show(msg);
                if (dr == DialogResult.Yes)
                {
                    // The command name is CmdShowItem followed by the enum value's text; a value X
                    // gives CmdShowItemX.
                    host.ExecuteOnlineCommand(string.Format("CmdShowItem{0}", showItem));
                }
            }
        }
    }
}
