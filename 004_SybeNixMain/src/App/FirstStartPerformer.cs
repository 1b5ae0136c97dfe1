/*
 * Copies the packaging folder into the current user's storage folder and the stationary standard
 * project into the projects folder when first-start conditions or a forced run call for it.
 * Perform works out both decisions, then hands one worker delegate to a non-cancelable progress
 * GUI that does the copies and afterwards flushes the folder cache, reloads the persistent XML
 * storages and clears the licensing cache. The class passes itself to CopyFolderTree as the
 * copy-events sink, so its per-folder and per-file callbacks decide which entries pass. Those
 * callbacks read _host, so Perform must set it before any copy starts.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using ZetaLongPaths;
using ZetaLongPaths.Native;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.Caching;
using SybeNix.Runtime.Code.Helper;
using SybeNix.Runtime.Code.Licensing;
namespace SybeNix.Main.App
{
    internal sealed class FirstStartPerformer : ICopyFileEventsSink2
    {
        /// <summary>
        /// Set in Perform before copying; OnProgressFile needs it to read
        /// GlobalSettingsFilePathExistsOnStartup, and without it that check would hit a null
        /// reference.
        /// </summary>
        private MainHost _host;
        /// <summary>
        /// Answers false for hidden or system folders and for any path containing
        /// packaging\resources or packaging\stationary, compared case-insensitively, and true
        /// otherwise. For example, C:\App\Packaging\Resources\Img gives false.
        /// </summary>
        bool ICopyFileEventsSink2.OnProgressFolder(ZlpDirectoryInfo sourceFolderPath, ZlpDirectoryInfo destinationFolderPath)
        {
            LogCentral.Current.Info("Copying for first start from folder '{0}' to folder '{1}'.", sourceFolderPath, destinationFolderPath);
            var attributes = sourceFolderPath.Attributes;
            if (attributes.HasFlag(FileAttributes.Hidden) || attributes.HasFlag(FileAttributes.System))
            {
                return false;
            }
            if (sourceFolderPath.FullName.ContainsNoCase(@"packaging\resources"))
            {
                return false;
            }
            if (sourceFolderPath.FullName.ContainsNoCase(@"packaging\stationary"))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Answers false for hidden or system files. It also answers false for a file named
        /// settings.xml when the global settings file already existed at startup and the
        /// destination file exists, so an existing settings.xml at the destination is kept. Every
        /// other file gives true.
        /// </summary>
        bool ICopyFileEventsSink2.OnProgressFile(ZlpFileInfo sourceFilePath, ZlpFileInfo destinationFilePath)
        {
            LogCentral.Current.Info("Copying for first start from file '{0}' to file '{1}'.", sourceFilePath, destinationFilePath);
            var attributes = sourceFilePath.Attributes;
            if (attributes.HasFlag(FileAttributes.Hidden) || attributes.HasFlag(FileAttributes.System))
            {
                return false;
            }
            if (sourceFilePath.Name.EqualsNoCase("settings.xml"))
            {
                if (_host.GlobalSettingsFilePathExistsOnStartup)
                {
                    if (destinationFilePath.Exists)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Byte-level progress is not used; this sink only takes part through the folder and file
        /// callbacks.
        /// </summary>
        void ICopyFileEventsSink.OnProgress(string sourcePath, string destinationPath, int totalBytes, int bytesCopied)
        {
        }
        public void Perform(MainHost host, bool force)
        {
            LogCentral.Current.Info("[FirstStartPerformer.Perform()] About to start check/perform of first start operations. Force: '{0}'…", force);
            try
            {
                LogCentral.Current.Info("[FirstStartPerformer.Perform()] Is Windows Vista compatibility mode: '{0}'.", host.IsWindowsVistaCompatibilityMode);
                LogCentral.Current.Info("[FirstStartPerformer.Perform()] Want perform first start operations: '{0}'.", host.PerformFirstStartOperations);
                var projectDestinationFolderPath = new ZlpDirectoryInfo(ZlpPathHelper.Combine(host.ProjectsFolder.FullName, "Standard"));
                LogCentral.Current.Info("[FirstStartPerformer.Perform()] Project destination path folder is '{0}', exists: '{1}', is valid: '{2}'.", projectDestinationFolderPath, projectDestinationFolderPath.Exists, (new ProjectHelper()).IsValidFolderPath(projectDestinationFolderPath));
                // The standard project is copied only in Vista compatibility mode or when forced,
                // and only if the Standard folder is missing or is not a valid project folder.
                // Example: compatibility mode on, force off, Standard present and valid gives
                // false.
                bool copyStandardProject = (host.IsWindowsVistaCompatibilityMode || force) && (!projectDestinationFolderPath.Exists || !(new ProjectHelper()).IsValidFolderPath(projectDestinationFolderPath));
                LogCentral.Current.Info("[FirstStartPerformer.Perform()] Project destination path folder is '{0}', exists: '{1}', is valid: '{2}', Need to copy: '{3}'.", projectDestinationFolderPath, projectDestinationFolderPath.Exists, (new ProjectHelper()).IsValidFolderPath(projectDestinationFolderPath), copyStandardProject);
                // Packaging is copied when any of three triggers holds: compatibility mode with
                // first-start operations wanted on a first start or a first start at a new
                // version, or a top-level packaging subfolder missing at the destination, or
                // force. Every case also needs the packaging folder to exist. Example: force true
                // but no packaging folder gives false.
                bool copyPackaging = ((((host.IsWindowsVistaCompatibilityMode && host.PerformFirstStartOperations) && (host.IsFirstStart || host.IsFirstStartAtNewVersion)) || (areDestinationPackagingRootFoldersMissing(host))) || force) && host.PackagingFolder.Exists;
                LogCentral.Current.Info("[FirstStartPerformer.Perform()] Copy packaging: '{0}'.", copyPackaging);
                if (copyPackaging || copyStandardProject)
                {
                    LogCentral.Current.Info("[FirstStartPerformer.Perform()] Copying, because either standard project or packaging is indicated to be copied.");
                    var progressParams = new BackgroundWorkerLongProgressGuiParameters();
                    _host = host;
                    progressParams.Worker = delegate (object sender, DoWorkEventArgs e)
                    {
                        try
                        {
                            if (copyPackaging)
                            {
                                LogCentral.Current.Info("[FirstStartPerformer.Perform()] Copying packaging, because it is indicated to be copied.");
                                var src = host.PackagingFolder;
                                // ReSharper disable once PossibleInvalidOperationException
                                var dest = host.CurrentUserStorageBaseFolderPath;
                                LogCentral.Current.Info("[FirstStartPerformer.Perform()] About to copy packaging from '{0}' to '{1}'.", src, dest);
                                // Both paths are lowercased with trailing backslashes trimmed, and
                                // the copy is skipped when the source path starts with the
                                // destination path. Example: source C:\Data\Pkg with destination
                                // C:\Data gives a match, so nothing is copied.
                                var sn = src.FullName.TrimEnd('\\').ToLowerInvariant();
                                var dn = dest.FullName.TrimEnd('\\').ToLowerInvariant();
                                if (!sn.StartsWith(dn))
                                {
                                    _host = host;
                                    SybeNixFileHelper.CopyFolderTree(src.FullName, dest.FullName, this);
                                    LogCentral.Current.Info("[FirstStartPerformer.Perform()] Finished copying packaging from '{0}' to '{1}'.", src, dest);
                                }
                                else
                                {
                                    LogCentral.Current.Info("[FirstStartPerformer.Perform()] NOT copying packaging from '{0}' to '{1}', because same folders.", src, dest);
                                }
                                ((PersistentXmlFilePairStorage)PersistanceHelper.Storage).MergeFromFile();
                                host.FolderStorageManager.FlushCache();
                                LicensingManager.Current.ClearCache();
                            }
                            else
                            {
                                LogCentral.Current.Info("[FirstStartPerformer.Perform()] Not copying packaging, because it is not indicated to be copied.");
                            }
                            // Refresh updates the cached Exists state before it is tested, because
                            // the copy above may have changed the disk.
                            var srcPrj = host.StationaryFirstStartFolder.CombineDirectory("StandardProject");
                            srcPrj.Refresh();
                            if ((copyStandardProject) && (srcPrj.Exists))
                            {
                                LogCentral.Current.Info("[FirstStartPerformer.Perform()] Copying standard project, because it is indicated to be copied.");
                                // The Standard folder is reached through CheckCreate before
                                // copying into it, which also replaces the destination variable
                                // captured by this delegate.
                                projectDestinationFolderPath = host.ProjectsFolder.CombineDirectory("Standard").CheckCreate();
                                LogCentral.Current.Info("[FirstStartPerformer.Perform()] About to copy standard project from '{0}' to '{1}'.", srcPrj, projectDestinationFolderPath);
                                SybeNixFileHelper.CopyFolderTree(srcPrj.FullName, projectDestinationFolderPath.FullName, this);
                                LogCentral.Current.Info("[FirstStartPerformer.Perform()] Finished copying standard project from '{0}' to '{1}'.", srcPrj, projectDestinationFolderPath);
                            }
                            else
                            {
                                LogCentral.Current.Info("[FirstStartPerformer.Perform()] Not copying standard project, because 'copyStandardProject' is '{0}' and source folder path exists is '{1}'.", copyStandardProject, srcPrj.Exists);
                            }
                        }
                        catch (Exception ex)
                        {
                            LogCentral.Current.Error(ex, "[FirstStartPerformer.Perform()] Error during first start copying.");
                            // A bare throw rethrows the exception with its original stack after it
                            // has been logged.
                            throw;
                        }
                        finally
                        {
                            // These steps run whether the copies succeeded or failed, so the
                            // caches and storages are reloaded after any partial copy. The
                            // as-casts with ?. skip a storage that is not a
                            // PersistentXmlFilePairStorage.
                            host.FolderStorageManager.FlushCache();
                            // ReSharper disable once SuspiciousTypeConversion.Global
                            (host.GlobalPersistentStorage as PersistentXmlFilePairStorage)?.RefreshFromFile();
                            // ReSharper disable once SuspiciousTypeConversion.Global
                            (host.UserPersistentStorage as PersistentXmlFilePairStorage)?.RefreshFromFile();
                            ((IActivatableCache)LicensingManager.Current).ClearCache();
                        }
                    };
                    progressParams.Text = Resources.SR_FirstStartPerformer_Perform_InitializingPleaseWait;
                    progressParams.CancellationMode = ProgressCancellationMode.NotCancelable;
                    // The worker reaches the progress GUI only through these parameters, so
                    // building it in this empty using block is the only step that starts the copy;
                    // it is disposed as soon as construction returns.
                    using (new BackgroundWorkerLongProgressGui(progressParams))
                    {
                    }
                    LogCentral.Current.Info("[FirstStartPerformer.Perform()] Finished background worker.");
                }
                else
                {
                    LogCentral.Current.Info("[FirstStartPerformer.Perform()] Copying nothing, because neither standardproject nor packaging is indicated to be copied.");
                }
            }
            finally
            {
                LogCentral.Current.Info("[FirstStartPerformer.Perform()] Finished checking/performing of first start operations.");
            }
        }
        /// <summary>
        /// Compares only the immediate subfolders of the packaging folder by name and returns true
        /// at the first one missing under the user storage folder. It returns false when all are
        /// present or when the packaging folder does not exist. Example: packaging has A and B and
        /// the destination has only B, so the result is true.
        /// </summary>
        private static bool areDestinationPackagingRootFoldersMissing(MainHost host)
        {
            var srcDir = host.PackagingFolder;
            var destDir = host.CurrentUserStorageBaseFolderPath;
            LogCentral.Current.Info("[FirstStartPerformer.Perform()] Checking whether packaging source folder path '{0}' and destination folder path '{1}' are similar.", srcDir, destDir);
            if (srcDir.Exists)
            {
                foreach (var sd in srcDir.GetDirectories())
                {
                    var name = sd.Name;
                    var dd = new ZlpDirectoryInfo(ZlpPathHelper.Combine(destDir.FullName, name));
                    if (!dd.Exists)
                    {
                        LogCentral.Current.Info("[FirstStartPerformer.Perform()] Missing destination folder path '{0}'.", dd);
                        return true;
                    }
                }
                LogCentral.Current.Info("[FirstStartPerformer.Perform()] Packaging source folder path '{0}' and destination folder path '{1}' appear to be similar.", srcDir, destDir);
                return false;
            }
            LogCentral.Current.Info("[FirstStartPerformer.Perform()] Packaging source folder path '{0}' does not exists. So returning FALSE to indicate being similar.", srcDir);
            return false;
        }
    }
}
