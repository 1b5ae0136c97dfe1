using System;
using System.Windows.Forms;
using ExtendedControlsLibrary.General.Base;
using ExtendedControlsLibrary.Skinning;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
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

        protected virtual void InitiallyFillLists()
        {
        }

        protected virtual void FillItemToControls()
        {
        }

        protected virtual void FillControlsToItem()
        {
        }

        /// <summary>
        /// Whether the dialog shows the program's icon, the one of its main window.
        /// </summary>
        protected virtual bool WantSetGlobalIcon => true;

        protected override void OnLoad(EventArgs e)
        {
            if (WantSetGlobalIcon && Application.OpenForms.Count > 0 && Application.OpenForms[0] != this)
            {
                Icon = Application.OpenForms[0].Icon;
            }
            base.OnLoad(e);
        }

        public static void ApplyFontToContextMenuStrip(ContextMenuStrip contextMenuStrip)
        {
            contextMenuStrip.Font = SkinHelper.StandardFont;
        }

        public static void SaveState(Control control, SaveInformation information = null) =>
            WinFormsPersistanceHelper.SaveState(null, control, information);

        public static RestoreResult RestoreState(Control control, RestoreInformation information = null) =>
            WinFormsPersistanceHelper.RestoreState(control, information);

        /// <summary>
        /// Restores the dialog's place and size as saved by PersistState; true when it moved the dialog.
        /// </summary>
        protected virtual bool RestoreState() => WinFormsPersistanceHelper.RestoreState(null, this, null).DidMoveForm;

        protected virtual void PersistState() => WinFormsPersistanceHelper.SaveState(null, this, null);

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
