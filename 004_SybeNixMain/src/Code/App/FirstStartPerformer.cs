/*
 * Copies shipped packaging into the per-user storage folder and a standard project into the
 * projects folder, on first start or when forced, behind a non-cancelable progress UI. Perform
 * reads Host settings and folder state to decide which copy is needed, then runs both copies in
 * one background-worker delegate. The class passes itself to CopyFolderTree as the event sink, so
 * hidden or system entries and an existing settings.xml are refused. After a packaging copy it
 * merges persistent storage from file and clears caches. A finally block then reloads the global
 * and user storages and clears the licensing cache, whether the copy succeeded or not.
 */
namespace SybeNix.Main.Code.App
{
    using IO = System.IO;
    using System;
    using System.ComponentModel;
    using Runtime.Code.BusinessObjects.Projects;
    using Runtime.Code.Helper;
    using UI.Helper.Progress;
    using AppHost;
    using Properties;
    using Runtime.Code.Licensing;
    using Runtime.Code.Caching;
    using Ralvenor.VoyagerLibrary.Common.IO;
    using Ralvenor.VoyagerLibrary.Logging;
    using Ralvenor.VoyagerLibrary.Tools.Storage;

    /// <summary>
    /// The sink methods are called by SybeNixFileHelper.CopyFolderTree for the entries it meets,
    /// because Perform passes this instance in both copy calls.
    /// </summary>
    internal sealed class FirstStartPerformer : ICopyFileEventsSink2
    {
        #region ICopyFileEventsSink2 Members

        /// <summary>
        /// Logs each folder, then returns false for a source folder that has the Hidden or System
        /// attribute and true otherwise.
        /// </summary>
        bool ICopyFileEventsSink2.OnProgressFolder(IO.DirectoryInfo sourceFolderPath, IO.DirectoryInfo destinationFolderPath)
        {
            LogCentral.Current.LogInfo(string.Format("Copying for first start from folder '{0}' to folder '{1}'.", sourceFolderPath, destinationFolderPath));

            var attributes = sourceFolderPath.Attributes;

            if (((attributes & IO.FileAttributes.Hidden) != 0) ||
                ((attributes & IO.FileAttributes.System) != 0))
                return false;

            return true;
        }

        bool ICopyFileEventsSink2.OnProgressFile(IO.FileInfo sourceFilePath, IO.FileInfo destinationFilePath)
        {
            LogCentral.Current.LogInfo(string.Format("Copying for first start from file '{0}' to file '{1}'.", sourceFilePath, destinationFilePath));

            var attributes = sourceFilePath.Attributes;

            // Both attribute bits must be clear for the file to count as valid.
            var isValid = ((attributes & IO.FileAttributes.Hidden) == 0) &&
                          ((attributes & IO.FileAttributes.System) == 0);

            // A settings.xml that passes the attribute test is still refused when the global
            // settings file already existed at startup and the destination copy exists. Any other
            // valid file returns true.
            if (isValid) // check whether not settings.xml and needs not be overwritten
                if (string.Compare(sourceFilePath.Name, @"settings.xml", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    if (Host.Current.GlobalSettingsFilePathExistsOnStartup &&
                        destinationFilePath.Exists)
                        return false;
                }

            return isValid;
        }

        /// <summary>
        /// Byte-level progress is ignored; only the folder and file callbacks affect what is
        /// copied.
        /// </summary>
        void ICopyFileEventsSink.OnProgress(string sourcePath, string destinationPath, int totalBytes, int bytesCopied)
        {
            //// nothing
        }

        #endregion

        /// <summary>
        /// force drops the compatibility-mode requirement for the standard project and the
        /// first-start requirement for packaging. Packaging still needs an existing
        /// PackagingFolder.
        /// </summary>
        public void Perform(bool force)
        {
            LogCentral.Current.LogInfo(string.Format("[FirstStartPerformer.Perform()] About to start check/perform of first start operations. Force: '{0}'...", force));

            try
            {
                LogCentral.Current.LogInfo(string.Format("[FirstStartPerformer.Perform()] Is Windows Vista compatibility mode: '{0}'.", Host.Current.IsWindowsVistaCompatibilityMode));
                LogCentral.Current.LogInfo(string.Format("[FirstStartPerformer.Perform()] Want perform first start operations: '{0}'.", Host.Current.PerformFirstStartOperations));

                var projectDestinationFolderPath =
                    new IO.DirectoryInfo(
                        PathHelper.Combine(
                        Host.Current.ProjectsFolder.FullName,
                        @"Standard"));

                LogCentral.Current.LogInfo(string.Format("[FirstStartPerformer.Perform()] Project destination path folder is '{0}', exists: '{1}', is valid: '{2}'.", projectDestinationFolderPath, projectDestinationFolderPath.Exists, new ProjectHelper().IsValidFolderPath(projectDestinationFolderPath)));

                // The standard project is copied only in Vista compatibility mode or when forced,
                // and only if the Standard folder is missing or not a valid project. For example,
                // force true with an existing valid Standard folder gives false.
                var copyStandardProject =
                    (Host.Current.IsWindowsVistaCompatibilityMode || force) &&
                    (!projectDestinationFolderPath.Exists ||
                     !new ProjectHelper().IsValidFolderPath(projectDestinationFolderPath));

                LogCentral.Current.LogInfo(string.Format("[FirstStartPerformer.Perform()] Project destination path folder is '{0}', exists: '{1}', is valid: '{2}', Need to copy: '{3}'.", projectDestinationFolderPath, projectDestinationFolderPath.Exists, new ProjectHelper().IsValidFolderPath(projectDestinationFolderPath), copyStandardProject));

                // Packaging is copied when the packaging folder exists and either compatibility
                // mode, a wish for first-start operations and a first start (or first start at a
                // new version) all hold, or a root packaging folder is missing in user storage, or
                // force is set. The missing-folder check runs only when the first group is false.
                var copyPackaging =
                    (
                        (Host.Current.IsWindowsVistaCompatibilityMode &&
                         Host.Current.PerformFirstStartOperations &&
                         (Host.Current.IsFirstStart || Host.Current.IsFirstStartAtNewVersion)) ||
                        (areDestinationPackagingRootFoldersMissing() || force)
                    )
                    &&
                    Host.Current.PackagingFolder.Exists;

                LogCentral.Current.LogInfo(string.Format("[FirstStartPerformer.Perform()] Copy packaging: '{0}'.", copyPackaging));

                if (copyPackaging || copyStandardProject)
                {
                    LogCentral.Current.LogInfo(string.Format("[FirstStartPerformer.Perform()] Copying, because either standard project or packaging is indicated to be copied."));
                    var p = Host.Current;

                    // The delegate, the progress text and the NotCancelable mode are handed to
                    // BackgroundWorkerLongProgressGui; the using body is empty, so all of the work
                    // lives in the delegate.
                    using (new BackgroundWorkerLongProgressGui(p,
                        new DoWorkEventHandler(
                            delegate
                                {
                                    try
                                    {
                                        if (copyPackaging)
                                        {
                                            LogCentral.Current.LogInfo(string.Format("[FirstStartPerformer.Perform()] Copying packaging, because it is indicated to be copied."));
                                            var sourceFolderPath = Host.Current.PackagingFolder;

                                            var destinationFolderPath = Host.Current.CurrentUserStorageBaseFolderPath;

                                            LogCentral.Current.LogInfo(string.Format("[FirstStartPerformer.Perform()] About to copy packaging from '{0}' to '{1}'.", sourceFolderPath, destinationFolderPath));

                                            // Trailing backslashes are trimmed and both paths are
                                            // lowercased so the prefix test below ignores case and
                                            // a final separator; "C:\Data\" and "c:\data" both
                                            // become "c:\data".
                                            var normalizedSource = sourceFolderPath.FullName.TrimEnd('\\').ToLowerInvariant();

                                            var normalizedDestination = destinationFolderPath.FullName.TrimEnd('\\').ToLowerInvariant();

                                            // When the packaging source path starts with the user
                                            // storage path, the copy is skipped and only logged.
                                            if (!normalizedSource.StartsWith(normalizedDestination))
                                            {
                                                SybeNixFileHelper.CopyFolderTree(
                                                    sourceFolderPath.FullName,
                                                    destinationFolderPath.FullName,
                                                    this);

                                                LogCentral.Current.LogInfo(string.Format("[FirstStartPerformer.Perform()] Finished copying packaging from '{0}' to '{1}'.", sourceFolderPath, destinationFolderPath));
                                            }
                                            else
                                            {
                                                LogCentral.Current.LogInfo(string.Format("[FirstStartPerformer.Perform()] NOT copying packaging from '{0}' to '{1}', because same folders.", sourceFolderPath, destinationFolderPath));
                                            }

                                            /* Do not change the order of the planed changes, or else changes 
                                             * assumably will be lost on first start */
                                            ((PersistentXmlFilePairStorage)PersistanceHelper.Storage).MergeFromFile();

                                            // After the merge, the folder storage cache is flushed
                                            // and the licensing cache is cleared.
                                            Host.Current.FolderStorageManager.FlushCache();

                                            LicensingManager.Current.ClearCache();
                                        }
                                        else
                                        {
                                            LogCentral.Current.LogInfo(string.Format("[FirstStartPerformer.Perform()] Not copying packaging, because it is not indicated to be copied."));
                                        }

                                        // The standard project source is the StandardProject
                                        // subfolder of the stationary first-start folder, and
                                        // Refresh makes Exists reflect the disk as it is now.
                                        var sourceProjectFolderPath =
                                    new IO.DirectoryInfo(
                                        PathHelper.Combine(
                                        Host.Current.StationaryFirstStartFolder.FullName,
                                        @"StandardProject"));

                                        sourceProjectFolderPath.Refresh();

                                        if (copyStandardProject &&
                                            sourceProjectFolderPath.Exists)
                                        {
                                            LogCentral.Current.LogInfo(string.Format("[FirstStartPerformer.Perform()] Copying standard project, because it is indicated to be copied."));

                                            // The destination is rebuilt and passed through
                                            // CheckCreateFolder, because copyStandardProject may
                                            // be true precisely because the Standard folder was
                                            // missing.
                                            projectDestinationFolderPath =
                                            SybeNixFileHelper.CheckCreateFolder(
                                            new IO.DirectoryInfo(
                                            PathHelper.Combine(
                                            Host.Current.ProjectsFolder.FullName,
                                            @"Standard")));

                                            LogCentral.Current.LogInfo(string.Format("[FirstStartPerformer.Perform()] About to copy standard project from '{0}' to '{1}'.", sourceProjectFolderPath, projectDestinationFolderPath));

                                            SybeNixFileHelper.CopyFolderTree(
                                                    sourceProjectFolderPath.FullName,
                                                    projectDestinationFolderPath.FullName,
                                                    this);

                                            LogCentral.Current.LogInfo(string.Format("[FirstStartPerformer.Perform()] Finished copying standard project from '{0}' to '{1}'.", sourceProjectFolderPath, projectDestinationFolderPath));

                                        }
                                        else
                                        {
                                            LogCentral.Current.LogInfo(string.Format("[FirstStartPerformer.Perform()] Not copying standard project, because 'copyStandardProject' is '{0}' and source folder path exists is '{1}'.", copyStandardProject, sourceProjectFolderPath.Exists));
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        LogCentral.Current.LogError("[FirstStartPerformer.Perform()] Error during first start copying.", ex);
                                        // After logging, the exception is rethrown, so it leaves
                                        // the delegate while the finally block below still runs.
                                        throw;
                                    }
                                    finally
                                    {
                                        // Runs on success and failure alike, and also when only
                                        // the standard project was copied. Each storage is
                                        // refreshed only when it is a
                                        // PersistentXmlFilePairStorage; otherwise it is left as
                                        // is.
                                        Host.Current.FolderStorageManager.FlushCache();

                                        var storageGlobal = Host.Current.GlobalPersistentStorage as PersistentXmlFilePairStorage;

                                        if (storageGlobal != null)
                                            storageGlobal.RefreshFromFile();

                                        var storageUser = Host.Current.UserPersistentStorage as PersistentXmlFilePairStorage;

                                        if (storageUser != null)
                                            storageUser.RefreshFromFile();

                                        ((IActivatableCache)LicensingManager.Current).ClearCache();
                                    }
                                }),
                        Resources.SR_FirstStartPerformer_Perform_InitializingPleaseWait,
                        ProgressCancellationMode.NotCancelable))
                    {
                    }

                    LogCentral.Current.LogInfo(string.Format("[FirstStartPerformer.Perform()] Finished background worker."));
                }
                else
                {
                    LogCentral.Current.LogInfo(string.Format("[FirstStartPerformer.Perform()] Copying nothing, because neither standardproject nor packaging is indicated to be copied."));
                }
            }
            finally
            {
                // Logs the end of the check even when an exception leaves the try block.
                LogCentral.Current.LogInfo(string.Format("[FirstStartPerformer.Perform()] Finished checking/performing of first start operations."));
            }
        }

        /// <summary>
        /// Returns true as soon as any direct subfolder of the packaging source has no folder of
        /// the same name under the user storage base. If the source has A and B and the destination
        /// only A, the result is true. It returns false when every one exists or when the packaging
        /// source itself does not exist.
        /// </summary>
        private static bool areDestinationPackagingRootFoldersMissing()
        {
            var sourceFolderPath = Host.Current.PackagingFolder;

            var destinationFolderPath = Host.Current.CurrentUserStorageBaseFolderPath;

            LogCentral.Current.LogInfo(string.Format("[FirstStartPerformer.Perform()] Checking whether packaging source folder path '{0}' and destination folder path '{1}' are similar.", sourceFolderPath, destinationFolderPath));

            if (sourceFolderPath.Exists)
            {
                // Only top-level subfolders are compared; their contents and the files directly in
                // the source folder are not checked.
                foreach (var subsourceFolderPath in sourceFolderPath.GetDirectories())
                {
                    var foldername = subsourceFolderPath.Name;

                    var targetFolderPath =
                        new IO.DirectoryInfo(
                            PathHelper.Combine(
                                destinationFolderPath.FullName,
                                foldername));

                    if (!targetFolderPath.Exists)
                    {
                        LogCentral.Current.LogInfo(string.Format("[FirstStartPerformer.Perform()] Missing destination folder path '{0}'.", targetFolderPath));
                        return true;
                    }
                }

                LogCentral.Current.LogInfo(string.Format("[FirstStartPerformer.Perform()] Packaging source folder path '{0}' and destination folder path '{1}' appear to be similar.", sourceFolderPath, destinationFolderPath));
                return false;
            }

            LogCentral.Current.LogInfo(string.Format("[FirstStartPerformer.Perform()] Packaging source folder path '{0}' does not exists. So returning FALSE to indicate being similar.", sourceFolderPath));
            return false;
        }
    }
}
