using System;
using System.Linq;
using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomMemoEdit;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PredefinedTestEnvironment;

namespace SybeNix.Main.Project.Environments
{
    /// <summary>
    /// Edits the name and description of a predefined test environment; the name must be given
    /// and differ from those of the other environments.
    /// </summary>
    public class PredefinedEnvironmentEditForm : ExtendedFormBase
    {
        private readonly MyTextEdit _nameTextEdit = new MyTextEdit { Dock = DockStyle.Fill };
        private readonly MyMemoEdit _descriptionMemoEdit = new MyMemoEdit { Dock = DockStyle.Fill };
        private readonly MySimpleButton _buttonOK = new MySimpleButton { Text = Resources.SR_OK, DialogResult = DialogResult.OK };
        private PredefinedTestEnvironment _environment;
        private string[] _otherNames;

        public PredefinedEnvironmentEditForm()
        {
            Text = Resources.PredefinedEnvironmentEditForm_Text;
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(420, 260);
            var buttonCancel = new MySimpleButton { Text = Resources.SR_Cancel, DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { buttonCancel, _buttonOK });

            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3, Padding = new Padding(8) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.Controls.Add(new MyLabelControl { Text = Resources.SR_AddToPropertyGrid_Name, AutoSize = true }, 0, 0);
            table.Controls.Add(_nameTextEdit, 1, 0);
            table.Controls.Add(new MyLabelControl { Text = Resources.PredefinedEnvironmentEditForm_Description, AutoSize = true }, 0, 1);
            table.Controls.Add(_descriptionMemoEdit, 1, 1);
            table.Controls.Add(buttons, 0, 2);
            table.SetColumnSpan(buttons, 2);
            Controls.Add(table);

            AcceptButton = _buttonOK;
            CancelButton = buttonCancel;
            _buttonOK.Click += (sender, e) => FillControlsToItem();
            _nameTextEdit.TextChanged += (sender, e) => UpdateUI();
            Load += (sender, e) =>
            {
                FillItemToControls();
                UpdateUI();
            };
        }

        public void Initialize(PredefinedTestEnvironment environment, string[] otherNames)
        {
            _environment = environment;
            _otherNames = otherNames;
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            _nameTextEdit.Text = _environment.Name;
            _descriptionMemoEdit.Text = _environment.Description;
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();
            _environment.Name = _nameTextEdit.Text.Trim();
            _environment.Description = _descriptionMemoEdit.Text;
        }

        public override void UpdateUI()
        {
            base.UpdateUI();
            var name = _nameTextEdit.Text.Trim();
            _buttonOK.Enabled = name.Length > 0 && !_otherNames.Contains(name, StringComparer.OrdinalIgnoreCase);
        }
    }
}
