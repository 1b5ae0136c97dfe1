namespace SybeNix.Runtime.Code.BusinessLogic.Projects.Settings.Gui
{
    /// <summary>
    /// The pages and buttons of the main window and its dialogs that a setup may hide.
    /// </summary>
    public enum GuiElement
    {
        RbbBeginPage,
        RbbManagePage,
        RbbHelpPage,
        TlbFileOpenProject,
        TlbFileCloseProject,
        TlbFileCreateNewProject,
        TlbFileBackup,
        TlbViewFind,
        TlbViewFilter,
        TlbViewSendEmailToSupport,
        TlbViewStartupCenter,
        TlbViewLicensing,
        TlbViewRemoteSupport,
        TlbViewInfo,
        TlbViewCheckForUpdates,
        TlbUsers,
        TlbOverviewOnline,
        TlbProject,
        TlbProjectMyPersonalProjectSettings,
        TlbProjectInviteWebAccessUsers,
        TlbOptions,
        TlbReport,
        TlbExternalTools,
        ButtonSendPdfAsMail
    }
}
