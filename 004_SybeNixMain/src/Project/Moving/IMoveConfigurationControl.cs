/*
 * Control that edits a move configuration. It validates, optionally ignoring the database, saves
 * and restores settings, and compares itself with another control.
 */
using SybeNix.Runtime.Code.BusinessLogic.Projects.Moving;

namespace SybeNix.Main.Project.Moving
{
    public interface IMoveConfigurationControl
    {
        IMoveConfiguration Configuration { get; set; }

        bool IsValid(bool ignoreDatabase);

        void SaveSettings();
        void RestoreSettings();

        bool IsSameAs(IMoveConfigurationControl other);
    }
}
