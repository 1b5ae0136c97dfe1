/*
 * Lets the user edit an HtmlEditorTextModule's category, name and HTML text in a dialog.
 * Initialize must hand over the module before the form loads, because the Load handler reads it at
 * once: it restores the saved window state, fills the category list, copies the module's values
 * into the controls and enables OK. While the user types, a name check looks for another module in
 * the current project with the same name and blocks focus from leaving the name box on a match.
 * Clicking OK writes the control values back into that same module object.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using SybeNix.Runtime.Code.BusinessLogic.Projects.HtmlEditorTextModules;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.AppHost;

using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomButton;
using SybeNix.Main.Helper.ExtendedControl;

using SybeNix.Main.Properties;
using ExtendedControlsLibrary.Specialized.MessageBox;
using ExtendedControlsLibrary.Skinning.CustomPanel;
using System.Security.Policy;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;

#endregion // Using Directives

namespace SybeNix.Main.UI.Project.HtmlEditorTextModules
{
    public partial class HtmlEditorTextModuleEditForm : ExtendedFormBase
    {
        /// <summary>
        /// The module being edited, changed in place on OK; it must be set before Load, since
        /// filling the controls and the name check both dereference it.
        /// </summary>
        private HtmlEditorTextModule _htmlEditorTextModule = null;
        /// <summary>
        /// Stays false until Load finishes; the name check sets it, and UpdateUI combines it with a
        /// non-blank name to enable OK.
        /// </summary>
        private bool                 _nameIsValid          = false;

        #region Constructor

        /// <summary>
        /// ctor
        /// </summary>
        public HtmlEditorTextModuleEditForm()
        {
            InitializeComponent();

            // Runs only at runtime, not while the form is open in the designer.
            if (!this.DesignMode)
            {
                this.descriptionControl.SetTextModuleCategory(null);
            }
        }

        #endregion // Constructor

        #region Public Accessible Methods

        public void Initialize(HtmlEditorTextModule htmlEditorTextModule)
        {
            _htmlEditorTextModule = htmlEditorTextModule;
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // Fills the combo with the values of the TextModuleCategory enum.
            CategoryControl.Initialize(typeof(TextModuleCategory), null);
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            this.CategoryControl.SelectedValue = _htmlEditorTextModule.Category;
            this.NameControl.Text              = _htmlEditorTextModule.Name;
            // The module's inline image folder path is passed so the editor can work with images
            // stored beside the HTML.
            this.descriptionControl.SetDocumentText(
                _htmlEditorTextModule.Html,
                _htmlEditorTextModule.HtmlEditorInlineImagesFolderPath.FullName,
                true);
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            _htmlEditorTextModule.Category = (TextModuleCategory)this.CategoryControl.SelectedValue;
            // Trimmed so the stored name matches the trimmed text that the duplicate check
            // compares against.
            _htmlEditorTextModule.Name     = this.NameControl.Text.Trim();
            _htmlEditorTextModule.Html     = this.descriptionControl.GetDocumentText(
                _htmlEditorTextModule.HtmlEditorInlineImagesFolderPath.FullName,
                true);
        }

        public override void UpdateUI()
        {
            base.UpdateUI();

            // Example: a name of three spaces trims to length 0, so OK stays disabled even when
            // _nameIsValid is true.
            OKButton.Enabled = _nameIsValid && (NameControl.Text.Trim().Length > 0);
        }

        #endregion  // Public Accessible Methods

        #region Event Handling

        private void OKButton_Click(object sender, EventArgs e)
        {
            // OKButton has DialogResult.OK, so the form closes after this copy; Cancel closes
            // without writing anything into the module.
            this.FillControlsToItem();
        }

        private void HtmlEditorTextModuleEditForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                WinFormsPersistanceHelper.RestoreState(this);

                this.CenterToParent();
                this.InitiallyFillLists();

                this.FillItemToControls();

                // The module's existing name is taken as valid, so OK is enabled on open whenever
                // that name is not blank.
                this._nameIsValid = true;

                this.UpdateUI();
            }
        }

        private void HtmlEditorTextModuleEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WinFormsPersistanceHelper.SaveState(this);
        }

        private void HtmlEditorTextModuleEditForm_Shown(object sender, EventArgs e)
        {
            this.NameControl.Focus();
        }

        private void NameControl_EditValueChanged(object sender, EventArgs e)
        {
            this.UpdateUI();
        }

        private void NameControl_Validating(object sender, CancelEventArgs e)
        {
            var controller = new HtmlEditorTextModuleController(MainHost.Current.CurrentProject);

            var htmlEditorTextModule = controller.GetHtmlEditorTextModuleByName(NameControl.Text);

            // A found module is a conflict only if it has a different ID, so keeping the module's
            // own name passes.
            if ((htmlEditorTextModule != null) &&
                (htmlEditorTextModule.ID != _htmlEditorTextModule.ID))
            {
                // The lookup gets the untrimmed text, but a conflict also needs the found name to
                // equal the trimmed text.
                if(htmlEditorTextModule.Name == NameControl.Text.Trim())
                {
                    NameControl.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
                    NameControl.ErrorText          = Resources.SR_EMailTextEditForm_NameAlreadExist;

                    MyMessageBox.Show(new MyMessageBoxInformation()
                    {
                        Owner = this,
                        Text = Resources.SR_EMailTextEditForm_NameAlreadExist,
                        Caption = "Quality Assurance Studio",
                        Buttons = MessageBoxButtons.OK,
                        Icon = MessageBoxIcon.Hand
                    });


                    this._nameIsValid = false;
                    // Cancelling validation keeps focus in the name box; buttonCancel has
                    // CausesValidation false, so the dialog can still be cancelled.
                    e.Cancel          = true;
                }
                else
                {
                    this._nameIsValid = true;
                }
            }
            else
            {
                this._nameIsValid = true;
            }

            this.UpdateUI();
        }

        private void CategoryControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateUI();
        }

        private void CategoryControl_ComboBoxValidating(object sender, CancelEventArgs e)
        {
        }

        #endregion
    }
}
