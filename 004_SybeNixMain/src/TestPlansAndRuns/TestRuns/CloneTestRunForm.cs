using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomComboBoxEdit;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;

namespace SybeNix.Main.TestPlansAndRuns.TestRuns
{
    /// <summary>
    /// Asks for the title, the environment (one of the plan's or a new name) and which planned
    /// test cases a copy of a test run takes over.
    /// </summary>
    public class CloneTestRunForm : ExtendedFormBase
    {
        private static readonly string[] CloneModeTexts =
        {
            "Copy all test cases", "Copy only failed test cases", "Copy no test case",
            "Copy only test cases with bug tracker feedback"
        };

        private readonly MyTextEdit _titleTextEdit = new MyTextEdit();
        private readonly MyComboBoxEdit _environmentComboBox = new MyComboBoxEdit();
        private readonly MyComboBoxEdit _cloneModeComboBox = new MyComboBoxEdit();
        private readonly MySimpleButton _okButton = new MySimpleButton { Text = "OK", DialogResult = DialogResult.OK };

        public CloneTestRunForm()
        {
            Text = "Copy test run";
            ClientSize = new System.Drawing.Size(420, 194);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;

            var top = 12;
            foreach (var (text, editor) in new (string, Control)[]
                     { ("Title:", _titleTextEdit), ("Environment:", _environmentComboBox), ("Test cases:", _cloneModeComboBox) })
            {
                Controls.Add(new MyLabelControl { Text = text, Left = 12, Top = top, Width = 396 });
                editor.SetBounds(12, top + 20, 396, 22);
                Controls.Add(editor);
                top += 50;
            }

            _cloneModeComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            _cloneModeComboBox.Properties.Items.AddRange(CloneModeTexts);
            _cloneModeComboBox.SelectedIndex = (int)TestRunCloneMode.CopyAllTestCases;
            _titleTextEdit.TextChanged += (sender, e) => UpdateUI();

            var cancelButton = new MySimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            _okButton.SetBounds(252, top + 10, 75, 26);
            cancelButton.SetBounds(333, top + 10, 75, 26);
            Controls.AddRange(new Control[] { _okButton, cancelButton });
            AcceptButton = _okButton;
            CancelButton = cancelButton;
        }

        /// <summary>
        /// Offers the source run's title and environment and the environments of its plan.
        /// </summary>
        public void Initialize(TestRun source)
        {
            _titleTextEdit.Text = source.Name;
            _environmentComboBox.Properties.Items.AddRange(
                source.TestPlan.TestEnvironments.Select(environment => environment.Name).ToArray());
            _environmentComboBox.Text = source.TestEnvironment?.Name ?? string.Empty;
            UpdateUI();
        }

        public void ReadValues(out string title, out string environment, out TestRunCloneMode cloneMode)
        {
            title = _titleTextEdit.Text.Trim();
            environment = _environmentComboBox.Text.Trim();
            cloneMode = (TestRunCloneMode)_cloneModeComboBox.SelectedIndex;
        }

        public override void UpdateUI()
        {
            base.UpdateUI();
            _okButton.Enabled = _titleTextEdit.Text.Trim().Length > 0;
        }
    }
}
