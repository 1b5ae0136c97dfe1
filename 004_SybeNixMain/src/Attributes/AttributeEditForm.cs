/*
 * A modal dialog that edits one attribute of an element. Initialize must be called before the form
 * is shown, because the Load handler fills the name suggestions from the element's project, copies
 * the attribute into the controls, and then sets the buttons, in that order. Pressing OK copies
 * the controls back into the attribute object; nothing here stores it. The name list offers every
 * distinct attribute name already used in the element's table, but any other name can be typed.
 */
using System;
using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomComboBoxEdit;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomMemoEdit;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using Attribute = SybeNix.Runtime.Code.BusinessLogic.Attributes.Attribute;

namespace SybeNix.Main.Attributes
{
    /// <summary>
    /// Edits one attribute: its name (fixed when it fills a field of an attribute style), its
    /// value and its category.
    /// </summary>
    public class AttributeEditForm : ExtendedFormBase
    {
        /// <summary>
        /// The name can be picked from earlier names or typed freely, and every change re-runs
        /// UpdateUI.
        /// </summary>
        private readonly MyComboBoxEdit _nameComboBox = new MyComboBoxEdit { Dock = DockStyle.Fill };
        private readonly MyMemoEdit _valueMemoEdit = new MyMemoEdit { Dock = DockStyle.Fill };
        private readonly MyTextEdit _categoryTextEdit = new MyTextEdit { Dock = DockStyle.Fill };
        /// <summary>
        /// The Click handler copies the values into the attribute before ShowDialog returns OK
        /// through this button's DialogResult.
        /// </summary>
        private readonly MySimpleButton _buttonOK = new MySimpleButton { Text = Resources.SR_OK, DialogResult = DialogResult.OK };
        private DBObjectBase _element;
        private Attribute _attribute;

        public AttributeEditForm()
        {
            Text = Resources.SR_Attribute_UserReadableObjectType_Attribute;
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(460, 300);
            var buttonCancel = new MySimpleButton { Text = Resources.SR_Cancel, DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { buttonCancel, _buttonOK });

            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4, Padding = new Padding(8) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // Only the value row takes the spare height, so the memo grows with the form while the
            // other rows keep their natural size.
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.Controls.Add(new MyLabelControl { Text = Resources.SR_AddToPropertyGrid_Name, AutoSize = true }, 0, 0);
            table.Controls.Add(_nameComboBox, 1, 0);
            table.Controls.Add(new MyLabelControl { Text = Resources.ItemWrapper_ItemWrapper_Value, AutoSize = true }, 0, 1);
            table.Controls.Add(_valueMemoEdit, 1, 1);
            table.Controls.Add(new MyLabelControl { Text = Resources.SR_General_Category, AutoSize = true }, 0, 2);
            table.Controls.Add(_categoryTextEdit, 1, 2);
            table.Controls.Add(buttons, 0, 3);
            // The button row spans both columns, so the right-to-left flow puts the buttons at the
            // right edge of the form.
            table.SetColumnSpan(buttons, 2);
            Controls.Add(table);

            AcceptButton = _buttonOK;
            CancelButton = buttonCancel;
            _buttonOK.Click += (sender, e) => FillControlsToItem();
            _nameComboBox.TextChanged += (sender, e) => UpdateUI();
            // The order matters: the name list must exist before its text is set, and UpdateUI
            // needs the filled controls.
            Load += (sender, e) =>
            {
                InitiallyFillLists();
                FillItemToControls();
                UpdateUI();
            };
        }

        public void Initialize(DBObjectBase element, Attribute attribute)
        {
            _element = element;
            _attribute = attribute;
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            _nameComboBox.Properties.Items.AddRange(_element.Project.AttributeManager.GetAllDistinctAttributeNames(_element.TableName));
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            _nameComboBox.Text = _attribute.Name;
            // A name that belongs to a field of an attribute style cannot be changed here; all
            // other names stay editable.
            _nameComboBox.Properties.ReadOnly = _attribute.AttributeStyleField != null;
            _valueMemoEdit.Text = _attribute.Value;
            _categoryTextEdit.Text = _attribute.UICategoryName;
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();
            // Name and category are trimmed but the value is kept as typed, so leading spaces and
            // line breaks in the value survive.
            _attribute.Name = _nameComboBox.Text.Trim();
            _attribute.Value = _valueMemoEdit.Text;
            _attribute.UICategoryName = _categoryTextEdit.Text.Trim();
        }

        public override void UpdateUI()
        {
            base.UpdateUI();
            // OK is enabled only when the element may be written and the name has at least one
            // non-blank character; a name of only spaces leaves it disabled.
            _buttonOK.Enabled = ControlsAreWritable(_element) && _nameComboBox.Text.Trim().Length > 0;
        }
    }
}
