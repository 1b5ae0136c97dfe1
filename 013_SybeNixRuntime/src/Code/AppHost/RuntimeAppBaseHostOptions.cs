using System;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Tools.Storage;

namespace SybeNix.Runtime.Code.AppHost
{
    /// <summary>
    /// The user's options of the program, kept in the host's user storage.
    /// </summary>
    public class RuntimeAppBaseHostOptions : HostOptions
    {
        public RuntimeAppBaseHostOptions(RuntimeAppBaseHost host)
            : base(host)
        {
        }

        public StartupBehaviour StartupBehaviour
        {
            get => Enum.TryParse(ConvertHelper.ToString(restore(nameof(StartupBehaviour))), out StartupBehaviour value) ? value : StartupBehaviour.ShowLast;
            set => store(nameof(StartupBehaviour), value.ToString());
        }

        /// <summary>
        /// Opens exported documents in their program right after they are written.
        /// </summary>
        public bool OpenExportDocumentsAfterExporting
        {
            get => ConvertHelper.ToBoolean(restore(nameof(OpenExportDocumentsAfterExporting)), true);
            set => store(nameof(OpenExportDocumentsAfterExporting), value);
        }

        /// <summary>
        /// Whether the edit dialogs show an item's information tab (its ID, who created and changed it when).
        /// </summary>
        public bool ShowInformationTabPages
        {
            get => ConvertHelper.ToBoolean(restore(nameof(ShowInformationTabPages)), true);
            set => store(nameof(ShowInformationTabPages), value);
        }

        private object restore(string name) => PersistanceHelper.RestoreValue(Host.UserPersistentStorage, "Options." + name);

        private void store(string name, object value) => PersistanceHelper.SaveValue(Host.UserPersistentStorage, "Options." + name, value);
    }
}
