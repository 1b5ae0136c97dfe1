using Ralvenor.VoyagerLibrary.Common.IO;
using SybeNix.Main.AppHost;
using SybeNix.Runtime.Code.BackupAndRestore.Backup;
using SybeNix.Runtime.Code.BackupAndRestore.Backup.Targets;
using ZetaLongPaths;

namespace SybeNix.Main.Project.Exporting
{
    /// <summary>
    /// Packs the project folder (the database and resources, the attachments if wanted) into one
    /// zip file in the destination folder.
    /// </summary>
    public class ExportProjectController
    {
        public delegate void ReportProgressDelegate(object state);

        private readonly Cancelable _cancelable;
        private readonly ReportProgressDelegate _reportProgress;

        public ExportProjectController(Cancelable cancelable, ReportProgressDelegate reportProgress)
        {
            _cancelable = cancelable;
            _reportProgress = reportProgress;
        }

        public ExportProjectResult ExportProject(ExportProjectInformation information)
        {
            var project = information.Project;
            var fileName = project.Name + ".zip";
            ZlpSafeFileOperations.SafeDeleteFile(ZlpPathHelper.Combine(information.DestinationFolderPath, fileName));
            var zipFile = new CoreBackupController(project, MainHost.Current, new ZipFileBackupTargetWriter(MainHost.Current, project, fileName))
                .CreateBackup(new CoreBackupInformation
                {
                    BackupDestinationFolderPath = new ZlpDirectoryInfo(information.DestinationFolderPath),
                    IncludeProjectResources = true,
                    IncludeAttachment = information.IncludeAttachments,
                    Progress = state =>
                    {
                        _reportProgress?.Invoke(state);
                        return _cancelable?.Invoke(state) ?? CancelMode.DontCancel;
                    }
                });
            return new ExportProjectResult { DestinationFilePath = zipFile.FullName };
        }
    }
}
