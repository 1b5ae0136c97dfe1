using System;
using ExtendedControlsLibrary.General.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Permissions.ActionControllers;
using SybeNix.Runtime.Code.BusinessObjects.Base;

namespace SybeNix.Main.Helper.Base
{
    /// <summary>
    /// The program's editing control: like ExtendedFormBase, it enables its controls in UpdateUI.
    /// </summary>
    public class ExtendedUserControlBase : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Called after each UpdateUI, so the dialog holding the control follows its state.
        /// </summary>
        public ProjectEventHandlers<EventArgs> NeedUpdateUI { get; } = new ProjectEventHandlers<EventArgs>();

        public virtual void UpdateUI()
        {
            NeedUpdateUI.Raise(this, EventArgs.Empty);
        }

        /// <summary>
        /// Whether the packages of test containers are offered in the program; off unless the
        /// host turns them on.
        /// </summary>
        public static bool ShowPackages { get; set; }

        public virtual void InitiallyFillLists()
        {
        }

        public virtual void FillItemToControls()
        {
        }

        public virtual void FillControlsToItem()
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
