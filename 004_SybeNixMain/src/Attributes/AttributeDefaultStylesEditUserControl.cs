/*
 * Shows the project's attribute style settings in a grid and lets the user choose an attribute
 * style for each element from a drop-down. Fill loads every known style into the combo box, with
 * an empty entry first, and binds a list of wrappers sorted by element name. Each wrapper reads
 * and writes its settings item directly, so a change in the grid changes the project settings
 * objects at once. Store puts the wrapped items back into the project settings and saves them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ExtendedControlsLibrary.Skinning.CustomGrid;
using ZetaLongPaths;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;
using Ralvenor.VoyagerLibrary.Tools;

namespace SybeNix.Main.Attributes
{
    public class AttributeDefaultStylesEditUserControl : ExtendedUserControlBase
    {
        private IContainer components;
        private MyGridControl settingsGridControl;
        private MyGridView settingsGridView;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private RepositoryItemComboBox roleRepositoryItemComboBox;

        public AttributeDefaultStylesEditUserControl()
        {
            InitializeComponent();
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

        	// Designer mode has no current project to read, so nothing is loaded.
        	if (this.DesignMode) return;

            this.Fill();            
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            if (this.DesignMode) return;

            this.Fill();
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            if (this.DesignMode) return;

            this.Store();
        }

        private void AttributeDefaultStylesEditUserControl_Load(object sender, EventArgs e)
        {
        	if (this.DesignMode) return;

			// InitiallyFillLists and FillItemToControls both call Fill, so the lists are rebuilt
			// twice on load.
			this.InitiallyFillLists();
            this.FillItemToControls();
            this.UpdateUI();
        }

        public void Fill()
        {
            if (this.DesignMode) return;

            var roles = MainHost.Current.CurrentProject.AttributeManager.GetAllAttributeStyles().Select((AttributeStyle s) => { return new AttributeStyleInListModel() { Style = s }; }).ToList();

            // The entry with a null Style sits at index 0 and shows the "none" text, so a user can
            // clear a style.
            roles.Insert(0, new AttributeStyleInListModel() { Style = null });

			this.roleRepositoryItemComboBox.Items.Clear();

            this.roleRepositoryItemComboBox.Items.AddRange(roles.Cast<object>().ToArray());

            var settings = MainHost.Current.CurrentProject.Settings.SettingsAttributeStyles.All.Select((ProjectSettingsAttributeStyle s) => { return new AttributeDefaultStyleWrapper(s); }).ToList();

            // Rows are ordered by the displayed Element text through CompareNoCase, not by the
            // order in the settings.
            settings.Sort((AttributeDefaultStyleWrapper x, AttributeDefaultStyleWrapper y) => { return x.Element.CompareNoCase(y.Element); });

            this.settingsGridControl.DataSource = settings;
        }

        public void Store()
        {
            if (this.DesignMode) return;

            var source = this.settingsGridControl.DataSource as IEnumerable<AttributeDefaultStyleWrapper>;

            // The cast fails only if DataSource is not the wrapper list that Fill bound, and then
            // nothing is saved.
            if (source == null)
                return;

            // The grid has already written each edit into the items, so this only puts the same
            // objects back before saving.
            MainHost.Current.CurrentProject.Settings.SettingsAttributeStyles.All = source.Select((AttributeDefaultStyleWrapper w) => { return w.Item; }).ToArray();

            MainHost.Current.CurrentProject.Settings.Store();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(AttributeDefaultStylesEditUserControl));
            this.settingsGridControl = new MyGridControl();
            this.settingsGridView = new MyGridView();
            this.gridColumn1 = new GridColumn();
            this.gridColumn2 = new GridColumn();
            this.roleRepositoryItemComboBox = new RepositoryItemComboBox();
            ((ISupportInitialize)(this.settingsGridControl)).BeginInit();
            ((ISupportInitialize)(this.settingsGridView)).BeginInit();
            ((ISupportInitialize)(this.roleRepositoryItemComboBox)).BeginInit();
            this.SuspendLayout();
            // 
            // settingsGridControl
            // 
            resources.ApplyResources(this.settingsGridControl, "settingsGridControl");
            this.settingsGridControl.MainView = this.settingsGridView;
            this.settingsGridControl.Name = "settingsGridControl";
            this.settingsGridControl.RepositoryItems.AddRange(new RepositoryItem[] {
            this.roleRepositoryItemComboBox});
            this.settingsGridControl.ViewCollection.AddRange(new BaseView[] {
            this.settingsGridView});
            // 
            // settingsGridView
            // 
            this.settingsGridView.Columns.AddRange(new GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            resources.ApplyResources(this.settingsGridView, "settingsGridView");
            this.settingsGridView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.settingsGridView.GridControl = this.settingsGridControl;
            this.settingsGridView.Name = "settingsGridView";
            this.settingsGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.settingsGridView.OptionsBehavior.AllowPixelScrolling = DefaultBoolean.True;
            this.settingsGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.settingsGridView.OptionsCustomization.AllowFilter = false;
            this.settingsGridView.OptionsCustomization.AllowGroup = false;
            this.settingsGridView.OptionsDetail.EnableMasterViewMode = false;
            this.settingsGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.settingsGridView.OptionsView.GroupFooterShowMode = GroupFooterShowMode.Hidden;
            this.settingsGridView.OptionsView.ShowGroupPanel = false;
            this.settingsGridView.OptionsView.ShowIndicator = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "Element";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.ColumnEdit = this.roleRepositoryItemComboBox;
            this.gridColumn2.FieldName = "RoleWrapper";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // roleRepositoryItemComboBox
            // 
            resources.ApplyResources(this.roleRepositoryItemComboBox, "roleRepositoryItemComboBox");
            this.roleRepositoryItemComboBox.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("roleRepositoryItemComboBox.Buttons"))))});
            this.roleRepositoryItemComboBox.Name = "roleRepositoryItemComboBox";
            this.roleRepositoryItemComboBox.TextEditStyle = TextEditStyles.HideTextEditor;
            // 
            // AttributeDefaultStylesEditUserControl
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("AttributeDefaultStylesEditUserControl.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.settingsGridControl);
            this.Name = "AttributeDefaultStylesEditUserControl";
            this.Load += new EventHandler(this.AttributeDefaultStylesEditUserControl_Load);
            ((ISupportInitialize)(this.settingsGridControl)).EndInit();
            ((ISupportInitialize)(this.settingsGridView)).EndInit();
            ((ISupportInitialize)(this.roleRepositoryItemComboBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
        /// <summary>
        /// Wraps one settings item so that the grid can show its element and edit its style.
        /// </summary>
        internal sealed class AttributeDefaultStyleWrapper
        {
            public ProjectSettingsAttributeStyle Item { get; }

            public AttributeDefaultStyleWrapper(ProjectSettingsAttributeStyle item)
            {
                Item = item;
            }

            public string Element
            {
                get { return StringHelper.GetEnumDescription(Item.StyleFor, true); }
            }

            public AttributeStyle Role
            {
                get { return Item.StyleValue; }
                set { Item.StyleValue = value; }
            }

            public AttributeStyleInListModel RoleWrapper
            {
                // Returns a new list model on each read, holding the current StyleValue.
                get { return new AttributeStyleInListModel() { Style = Role }; }
                // A null model, or the leading empty entry, sets StyleValue to null.
                set { Item.StyleValue = value?.Style; }
            }
        }
}
namespace SybeNix.Main.Attributes
{
	public sealed class AttributeStyleInListModel
	{
		public SybeNix.Runtime.Code.BusinessLogic.Attributes.AttributeStyle Style { get; set; }

		public override string ToString()
		{
			// Shows the style name, or the resource text for "none" when there is no style or it
			// has no name.
			return Style?.Name ?? Properties.Resources.SR_TestResultEditForm_UpdateUI_None;
		}
	}
}
