/*
 * Holds the data for a project export: the options going in, the progress state shown while it
 * runs, and the path of the file it produces.
 */
using static SybeNix.Main.WebAccess.ProxyProtect;

namespace SybeNix.Main.Project.Exporting {
  public class ExportProjectInformation {
    public ExportProjectInformation() {
      // Only this flag starts as true; the other flags start false, and Project and the strings
      // start null.
      CreateZetaAdminUser = true;
    }
    public SybeNix.Runtime.Code.BusinessLogic.Projects.Project Project { get; set; }
    public string DestinationFolderPath { get; set; }
    public bool IncludeAttachments { get; set; }
    public bool CreateZetaAdminUser { get; set; }
    public bool AlsoUpload { get; set; }
    public bool UploadToZetaSupport { get; set; }
    public string DiscreteReceiverEMail { get; set; }
  }
  class ExportProjectProgressInfo {
    public bool DisableCancel { get; set; }
    public string Text { get; set; }
    /// <summary>
    /// This delegate type is reached through the static import of ProxyProtect at the top.
    /// </summary>
    public ProxyMethodToProtectDelegate ProxyProtect { get; set; }
  }
  public class ExportProjectResult {
    public string DestinationFilePath { get; set; }
  }
}
