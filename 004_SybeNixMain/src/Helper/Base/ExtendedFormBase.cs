using ExtendedControlsLibrary.General.Base;
using SybeNix.Runtime.Code.BusinessLogic.Permissions.ActionControllers;
using SybeNix.Runtime.Code.BusinessObjects.Base;

namespace SybeNix.Main.Helper.Base
{
    /// <summary>
    /// The program's dialog: fills its lists and the item into its controls, and enables its
    /// controls in UpdateUI whenever the user changes something.
    /// </summary>
    public class ExtendedFormBase : DevExpressXtraFormBase
    {
        public virtual void UpdateUI()
        {
        }

        /// <summary>
        /// Whether the current user may change the given object here.
        /// </summary>
        public virtual bool ControlsAreWritable(DBObjectBase obj)
        {
            var project = obj?.Project;
            return project == null || new PermissionUserActionsController(project, project.Settings.CurrentUser).CanWrite(obj);
        }
    }
}
