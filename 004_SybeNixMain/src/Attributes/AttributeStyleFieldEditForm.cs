/*
 * A modal dialog that edits one attribute style field: its name, its field type and the two flags
 * IsPromoted and AllowMultipleInstances. Initialize must supply the field before the form is
 * shown, because the Load handler first fills the type list from the AttributeStyleFieldType enum
 * and then copies the field into the controls. Pressing OK writes the trimmed name, the chosen
 * type and both flags back into the field object; nothing here stores it elsewhere.
 */
using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomCheckEdit;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;

namespace SybeNix.Main.Attributes
{
    /// <summary>
    /// Edits one field of an attribute style: its name, its type and how it is shown.
    /// </summary>
    public class AttributeStyleFieldEditForm : ExtendedFormBase
    {
        private readonly MyTextEdit _nameTextEdit = new MyTextEdit { Dock = DockStyle.Fill };
        /// <summary>
        /// Lists the members of AttributeStyleFieldType; SelectedValue holds the chosen member, or
        /// null while none is chosen.
        /// </summary>
        private readonly EnumComboBox _fieldTypeComboBox = new EnumComboBox { Dock = DockStyle.Fill };
        /// <summary>
        /// Both check boxes sit in the right column without a separate label, because their own
        /// text serves as the label.
        /// </summary>
        private readonly MyCheckEdit _isPromotedCheckEdit = new MyCheckEdit { Text = Resources.AttributeStyleFieldEditForm_IsPromoted, AutoSize = true };
        private readonly MyCheckEdit _allowMultipleCheckEdit = new MyCheckEdit { Text = Resources.AttributeStyleFieldEditForm_AllowMultipleInstances, AutoSize = true };
        private readonly MySimpleButton _buttonOK = new MySimpleButton { Text = Resources.SR_OK, DialogResult = DialogResult.OK };
        private AttributeStyleField _field;

        public AttributeStyleFieldEditForm()
        {
            Text = Resources.SR_AttributeStyleField_UserReadableObjectType_AttributeStyleField;
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(420, 220);
            var buttonCancel = new MySimpleButton { Text = Resources.SR_Cancel, DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { buttonCancel, _buttonOK });

            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 5, Padding = new Padding(8) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            table.Controls.Add(new MyLabelControl { Text = Resources.SR_AddToPropertyGrid_Name, AutoSize = true }, 0, 0);
            table.Controls.Add(_nameTextEdit, 1, 0);
            table.Controls.Add(new MyLabelControl { Text = Resources.SR_AddToPropertyGrid_Type, AutoSize = true }, 0, 1);
            table.Controls.Add(_fieldTypeComboBox, 1, 1);
            table.Controls.Add(_isPromotedCheckEdit, 1, 2);
            table.Controls.Add(_allowMultipleCheckEdit, 1, 3);
            // The button row spans both columns, so the buttons line up at the right edge.
            table.Controls.Add(buttons, 0, 4);
            table.SetColumnSpan(buttons, 2);
            Controls.Add(table);

            AcceptButton = _buttonOK;
            CancelButton = buttonCancel;
            _buttonOK.Click += (sender, e) => FillControlsToItem();
            _nameTextEdit.TextChanged += (sender, e) => UpdateUI();
            // Both the name and the type decide whether OK may be pressed, so a change to either
            // triggers UpdateUI.
            _fieldTypeComboBox.SelectedIndexChanged += (sender, e) => UpdateUI();
            Load += (sender, e) =>
            {
                InitiallyFillLists();
                FillItemToControls();
                UpdateUI();
            };
        }

        public void Initialize(AttributeStyleField field)
        {
            _field = field;
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            // Must run before FillItemToControls, which can only select a value that is already in
            // the list.
            _fieldTypeComboBox.Initialize(typeof(AttributeStyleFieldType), null);
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            _nameTextEdit.Text = _field.Name;
            _fieldTypeComboBox.SelectedValue = _field.FieldType;
            _isPromotedCheckEdit.Checked = _field.IsPromoted;
            _allowMultipleCheckEdit.Checked = _field.AllowMultipleInstances;
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();
            _field.Name = _nameTextEdit.Text.Trim();
            // OK stays disabled while no type is selected, so this cast always receives an enum
            // member when it is reached through the OK button.
            _field.FieldType = (AttributeStyleFieldType)_fieldTypeComboBox.SelectedValue;
            _field.IsPromoted = _isPromotedCheckEdit.Checked;
            _field.AllowMultipleInstances = _allowMultipleCheckEdit.Checked;
        }

        public override void UpdateUI()
        {
            base.UpdateUI();
            // OK needs a name with at least one non-blank character and a chosen type.
            _buttonOK.Enabled = _nameTextEdit.Text.Trim().Length > 0 && _fieldTypeComboBox.SelectedValue != null;
        }
    }
}
