/*
 * Keeps a stored counter per ShowItem value so that a Yes/No message is offered only the first
 * time an item is checked, and Yes runs an online command. CheckShowMessage goes through
 * IncrementGetCount, which reads and writes the counter under a key built by makeKey. ClearAll
 * sets every enum value's counter back to zero, so each message can appear once more.
 */
namespace SybeNix.Main.Code.App
{
    using System;
    using System.Windows.Forms;
    using ExtendedControlsLibrary.Specialized.MessageBox;
    using AppHost;
    using Properties;
    using Ralvenor.VoyagerLibrary.Common;
    using Ralvenor.VoyagerLibrary.Tools.Storage;
    using Ralvenor.VoyagerLibrary.Tools;

    internal static class FirstShowItemsCountController
    {
        private const string Prefix = "FirstShowItems";
        private const int DefaultCount = 0;
        public const int FirstCount = 1;

        /// <summary>
        /// Reads the stored value and falls back to 0 when it cannot be converted, then adds one
        /// and saves it before returning; a missing counter gives 1, which equals FirstCount.
        /// </summary>
        public static int IncrementGetCount(ShowItem showItem)
        {
            var count = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue(makeKey(showItem)), DefaultCount);

            count++;

            PersistanceHelper.SaveValue(makeKey(showItem), count);

            return count;
        }

        public static void ClearAll()
        {
            // Enum.GetValues covers every defined value, so no item keeps an old count after this.
            foreach (var value in Enum.GetValues(typeof(ShowItem)))
                PersistanceHelper.SaveValue(makeKey((ShowItem)value), DefaultCount);
        }

        private static string makeKey(ShowItem value)
        {
            // The key is the prefix, a hyphen and the enum value's text, so each ShowItem value
            // has its own counter.
            return string.Format("{0}-{1}", Prefix, value);
        }

        public static void CheckShowMessage(IWin32Window owner, ShowItem showItem)
        {
            // The counter grows on every call, so only the call that lifts it from 0 to 1 shows
            // the message; later calls only keep counting.
            if (IncrementGetCount(showItem) == FirstCount)
            {
                var res = MyMessageBox.Show(
                    new MyMessageBoxInformation
                    {
                        Owner = owner,
                        Text = showItem.GetEnumDescription(),
                        Caption = "SybeNix Management",
                        Buttons = MessageBoxButtons.YesNo,
                        Icon = MessageBoxIcon.Question,
                        DefaultButton = MessageBoxDefaultButton.Button1
                    }
                    .SetButtonText(System.Windows.Forms.DialogResult.Yes, Resources.SR_Read)
                    .SetButtonText(System.Windows.Forms.DialogResult.No, Resources.SR_NoThanks));

                if (res == System.Windows.Forms.DialogResult.Yes)
                    Host.Current.ExecuteOnlineCommand(
                        string.Format("CmdShowItem{0}",
                                      showItem));
            }
        }
    }
}
