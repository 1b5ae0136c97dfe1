using System;
using System.Windows.Forms;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;

namespace SybeNix.Main.TestUnitsAndCases.QuickStyles
{
    /// <summary>
    /// Edits a quick style: its name, the fields entered with the test case and those entered
    /// while testing. The caller stores the style after OK.
    /// </summary>
    public partial class QuickStyleEditForm : ExtendedFormBase
    {
        private QuickStyle _quickStyle;

        public QuickStyleEditForm()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                inputFieldsControl.BeforeNew += fieldsControl_BeforeNew;
                resultFieldsControl.BeforeNew += fieldsControl_BeforeNew;
            }
        }

        /// <summary>
        /// Must be called before the form loads. A field needs its style stored, so a new style
        /// is stored when its first field is added.
        /// </summary>
        public void Initialize(QuickStyle quickStyle)
        {
            _quickStyle = quickStyle;

            inputFieldsControl.Initialize(_quickStyle, true);
            resultFieldsControl.Initialize(_quickStyle, false);
        }

        private void fieldsControl_BeforeNew(object sender, EventArgs e)
        {
            FillControlsToItem();
            _quickStyle.StoreIfEmpty();
        }

        public override void UpdateUI()
        {
            base.UpdateUI();

            buttonOK.Enabled = nameTextBox.Text.Trim().Length > 0;
            inputFieldsControl.AllowNew = inputFieldsControl.AllowEdit =
                resultFieldsControl.AllowNew = resultFieldsControl.AllowEdit = buttonOK.Enabled;
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            nameTextBox.Text = _quickStyle.Name;
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            _quickStyle.Name = nameTextBox.Text.Trim();
        }

        private void quickStyleEditForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                RestoreState();
                CenterToParent();
                FillItemToControls();
                UpdateUI();
            }
        }

        private void quickStyleEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                FillControlsToItem();
            }

            PersistState();
        }

        private void nameTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }
    }
}
