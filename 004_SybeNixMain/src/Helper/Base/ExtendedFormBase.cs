using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTab;
using ExtendedControlsLibrary.General.Base;
using ExtendedControlsLibrary.Skinning;
using ExtendedControlsLibrary.Skinning.CustomDateEdit;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.Helper;
using SybeNix.Runtime.Code.Localization;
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
        /// Removes the permissions page when the project keeps no users; true when the page stays.
        /// </summary>
        public static bool CheckHidePermissionsTabPage(XtraTabPage page) =>
            checkHideTabPage(page, !MainHost.Current.CurrentProject.Settings.IsUserManagementDisabled);

        /// <summary>
        /// Removes the attributes page when the project uses no attributes; true when the page stays.
        /// </summary>
        public static bool CheckHideAttributesTabPage(XtraTabPage page) =>
            checkHideTabPage(page, MainHost.Current.CurrentProject.Settings.SettingsAttributeStyles.AttributesEnabled);

        /// <summary>
        /// Removes the page of bug tracker and TFS links when neither is in use; true when the page stays.
        /// </summary>
        public static bool CheckHideBugTrackerTabPage(XtraTabPage page) =>
            checkHideTabPage(page, isBugTrackerEnabled || LegacyTfsSettingsHelper.IsEnabled);

        /// <summary>
        /// Removes the page of bug tracker items when no bug tracker is in use; true when the page stays.
        /// </summary>
        public static bool CheckHideBugTrackerOnlyTabPage(XtraTabPage page) => checkHideTabPage(page, isBugTrackerEnabled);

        /// <summary>
        /// Removes the information page when the user turned these pages off; true when the page stays.
        /// </summary>
        public static bool CheckHideInformationTabPage(XtraTabPage page) =>
            checkHideTabPage(page, MainHost.Current.Options.ShowInformationTabPages);

        /// <summary>
        /// Shows the object's ID and who created and last changed it when, read-only.
        /// </summary>
        public static void BindInformationsToPropertyGrid(DBObjectBase obj, ExtendedPropertyGridControl propertyGrid) =>
            propertyGrid.SelectedObject = new ObjectInformations(obj);

        /// <summary>
        /// An empty date editor gives DateTime.MinValue, the stored "no date".
        /// </summary>
        protected static DateTime FillFromDateTimePicker(MyDateEdit dateEdit) =>
            dateEdit.EditValue is DateTime date ? date : DateTime.MinValue;

        /// <summary>
        /// DateTime.MinValue, the stored "no date", leaves the date editor empty.
        /// </summary>
        protected static void FillToDateTimePicker(MyDateEdit dateEdit, DateTime date) =>
            dateEdit.EditValue = date <= DateTime.MinValue ? (object)null : date;

        /// <summary>
        /// Lists the tab pages' texts in the list and hides the tab headers: the list chooses the page,
        /// and the chosen one is kept for the next time the dialog opens.
        /// </summary>
        protected void PutTabNavigationToListView(XtraTabControl tabControl, ListBoxWithoutFocusRectangle list)
        {
            _tabPageSelector = list;
            list.Items.Clear();
            foreach (TabPage page in tabControl.TabPages)
            {
                list.Items.Add(page.Text);
            }
            tabControl.Appearance = TabAppearance.FlatButtons;
            tabControl.SizeMode = TabSizeMode.Fixed;
            tabControl.ItemSize = new Size(0, 1);
            list.SelectedIndexChanged += (s, e) =>
            {
                RefreshTabNavigationFromSelection(tabControl, list);
                PersistanceHelper.SaveValue(tabPageSelectorKey, list.SelectedIndex);
            };
        }

        /// <summary>
        /// Selects the list entry kept for this dialog, else the first.
        /// </summary>
        protected void RestoreTabPageSelector()
        {
            if (_tabPageSelector == null || _tabPageSelector.Items.Count == 0) return;
            var index = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue(tabPageSelectorKey, 0));
            _tabPageSelector.SelectedIndex = index >= 0 && index < _tabPageSelector.Items.Count ? index : 0;
        }

        protected static void RefreshTabNavigationFromSelection(XtraTabControl tabControl, ListBoxWithoutFocusRectangle list)
        {
            if (list.SelectedIndex >= 0 && list.SelectedIndex < tabControl.TabPages.Count)
            {
                tabControl.SelectedTabPageIndex = list.SelectedIndex;
            }
        }

        private ListBoxWithoutFocusRectangle _tabPageSelector;

        private string tabPageSelectorKey => GetType().FullName + ".SelectedTabPage";

        private static bool isBugTrackerEnabled =>
            (MainHost.Current.BugTrackerModule as SybeNix.BugTrackerRuntime.Module.BugTrackerModuleBase)?.IsEnabled == true;

        /// <summary>
        /// A page already taken out of its tab control stays out.
        /// </summary>
        private static bool checkHideTabPage(XtraTabPage page, bool show)
        {
            if (!(page.Parent is XtraTabControl tabControl)) return false;
            if (show) return true;
            tabControl.TabPages.Remove(page);
            return false;
        }

        private sealed class ObjectInformations
        {
            private readonly DBObjectBase _obj;

            public ObjectInformations(DBObjectBase obj)
            {
                _obj = obj;
            }

            [ReadOnly(true), LocalizableDisplayName(nameof(Resources.SR_Attribute_AddToPropertyGrid_ObjectID), typeof(Resources))]
            public int ID => _obj.ID;

            [ReadOnly(true), LocalizableDisplayName(nameof(Resources.SR_Attribute_AddToPropertyGrid_ObjectType), typeof(Resources))]
            public string ObjectType => _obj.UserReadableObjectType;

            [ReadOnly(true), LocalizableCategory(nameof(Resources.SR_DBObjectBase_AddToPropertyGrid_CreationInformation), typeof(Resources))]
            [LocalizableDisplayName(nameof(Resources.SR_AddToPropertyGrid_DateCreated), typeof(Resources))]
            public DateTime DateCreated => _obj.DateCreated;

            [ReadOnly(true), LocalizableCategory(nameof(Resources.SR_DBObjectBase_AddToPropertyGrid_CreationInformation), typeof(Resources))]
            [LocalizableDisplayName(nameof(Resources.SR_DBObjectBase_AddToPropertyGrid_CreationInformationUserName), typeof(Resources))]
            public string UserCreated => _obj.UserCreated.Name;

            [ReadOnly(true), LocalizableCategory(nameof(Resources.SR_DBObjectBase_AddToPropertyGrid_ModifingInformation), typeof(Resources))]
            [LocalizableDisplayName(nameof(Resources.SR_AddToPropertyGrid_DateModified), typeof(Resources))]
            public DateTime DateModified => _obj.DateModified;

            [ReadOnly(true), LocalizableCategory(nameof(Resources.SR_DBObjectBase_AddToPropertyGrid_ModifingInformation), typeof(Resources))]
            [LocalizableDisplayName(nameof(Resources.SR_DBObjectBase_AddToPropertyGrid_ModifingInformationUserName), typeof(Resources))]
            public string UserModified => _obj.UserModified.Name;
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
