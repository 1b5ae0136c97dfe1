/*
 * Edits one AttributeStyle in a dialog. The caller must pass the style to Initialize before the
 * form loads, because Load fills the lists and copies the style's category, name, description and
 * advanced settings into the controls, then runs UpdateUI. Edits to the name or category rerun
 * UpdateUI to refresh which buttons are enabled. On OK the control values are written back into
 * the style and validated for a unique name. Window state is restored on Load and saved on
 * closing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Runtime.Code.BusinessObjects;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Main.Properties;
using SybeNix.Main.Attributes;
using SybeNix.Runtime.Code.Sys;

namespace SybeNix.Main.UI.Attributes
{
    public partial class AttributeStyleEditForm : ExtendedFormBase
    {

        /// <summary>
        /// The style under edit, set by Initialize; Load, BeforeNew and OK all dereference it.
        /// </summary>
        AttributeStyle _attributeStyle;

        public AttributeStyleEditForm()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                attributeStyleFieldsControl.BeforeNew += new EventHandler(attributeStyleFieldsControl_BeforeNew);
            }
        }

        void attributeStyleFieldsControl_BeforeNew(object sender, EventArgs e)
        {
            // Pushes the current control values into the style before the fields control adds a
            // field, then calls StoreIfEmpty on it.
            FillControlsToItem();
            _attributeStyle.StoreIfEmpty();
        }

        public override void UpdateUI()
        {
            base.UpdateUI();

            // --- Button OK
            buttonOK.Enabled = !string.IsNullOrEmpty(textBoxName.Text.Trim());

            // --- AttributeStyleFieldsControl
            attributeStyleFieldsControl.AllowNew = attributeStyleFieldsControl.AllowEdit = buttonOK.Enabled;
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // Categories
            categoryComboBox.Properties.Items.AddRange(Array.ConvertAll(
                MainHost.Current.CurrentProject.AttributeManager.GetAllDistinctAttributeStyleCategoryNames().ToArray(),
                x => (object)x));

            // Runs again here with the same style that Initialize already passed.
            attributeStyleFieldsControl.Initialize(_attributeStyle);

            if (CheckHideInformationTabPage(informationTabPage))
            {
                // The information grid is bound only when CheckHideInformationTabPage returns
                // true.
                BindInformationsToPropertyGrid(_attributeStyle, propertyGrid);
            }

        }
        
        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            this.categoryComboBox.Text = _attributeStyle.UICategoryName;
            this.textBoxName.Text = _attributeStyle.Name;

            // Uses the same image folder path and flag as GetDocumentText in FillControlsToItem,
            // so the description round-trips through one folder.
            this.descriptionControl.SetDocumentText(_attributeStyle.Description, _attributeStyle.HtmlEditorInlineImagesFolderPath.FullName, true);
            // The grid edits the settings object directly; FillControlsToItem copies nothing back
            // from it.
            this.advancedSettingsPropertyGrid.SelectedObject = _attributeStyle.AdvancedSettings;
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Kategorie :
            this._attributeStyle.UICategoryName = this.categoryComboBox.Text;
            // Name
            this._attributeStyle.Name = this.textBoxName.Text;
            // Description
            this._attributeStyle.Description = this.descriptionControl.GetDocumentText(_attributeStyle.HtmlEditorInlineImagesFolderPath.FullName, true);
        }

        private void attributeStyleEditForm_Load(object sender, EventArgs e)
        {
            WinFormsPersistanceHelper.RestoreState(this);

            CenterToParent();

            // Lists are filled before values are set, and UpdateUI runs last so the enabled states
            // match the loaded name.
            InitiallyFillLists();
            FillItemToControls();
            UpdateUI();
        }

        public void Initialize(AttributeStyle attributeStyle)
        {
            _attributeStyle = attributeStyle;

            attributeStyleFieldsControl.Initialize(_attributeStyle);
        }

        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void categoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void categoryComboBox_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            FillControlsToItem();

            // Cleared first so that, if Validate throws, the line setting OK is never reached.
            DialogResult = DialogResult.None;

            _attributeStyle.Validate(obj =>
                {
                    AttributeStyle a = obj.Project.AttributeManager.GetAttributeStyleByName(_attributeStyle.Name);

                    // Another style with this name and a different ID is rejected; the style's own
                    // record passes, so keeping its current name is allowed.
                    if (!DBObjectBase.IsNullOrEmpty(a) && a.ID != _attributeStyle.ID)
                        throw new ValidationException(string.Format(Resources.SR_AttributeStyleEditForm_buttonOKClick_PleaseChooseAnotherName, _attributeStyle.Name));
                });

            DialogResult = DialogResult.OK;
        }

        private void attributeStyleEditForm_Shown(object sender, EventArgs e)
        {
            textBoxName.Focus();
        }
        
        private void attributeStyleEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WinFormsPersistanceHelper.SaveState(this);
        }
    }
}
