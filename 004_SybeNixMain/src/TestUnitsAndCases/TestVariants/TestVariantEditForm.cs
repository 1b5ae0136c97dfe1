/*
 * Loads a test variant into a title box and a multi-line values box when the form opens. When the
 * form is closed with OK, it checks the input and writes the changes back. Initialize must be
 * called before the form is shown, because Load reads the variant. Closing with OK runs checkForm;
 * a message keeps the form open, otherwise FillControlsToItem syncs the variant's values with the
 * lines typed in.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.AppVersion;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;

namespace SybeNix.Main.TestUnitsAndCases.TestVariants
{
    /// <summary>
    /// Edits a test variant: its title and its values, one value a line. The caller stores the
    /// variant after OK; the values are stored here on OK, with the variant first if it is new.
    /// </summary>
    public partial class TestVariantEditForm : ExtendedFormBase
    {
        /// <summary>
        /// This is the variant being edited. The form changes this same object, so the caller sees
        /// the new title.
        /// </summary>
        private TestVariant _testVariant;

        public TestVariantEditForm()
        {
            InitializeComponent();
        }

        public void Initialize(TestVariant testVariant)
        {
            _testVariant = testVariant;
        }

        public override void UpdateUI()
        {
            base.UpdateUI();

            // The form only requires a title that is not just blanks; the other rules are checked
            // when the form closes.
            buttonOK.Enabled = titleTextBox.Text.Trim().Length > 0;
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            titleTextBox.Text = _testVariant.Title;
            // Each value goes on its own line, the same format that valueTitles reads back.
            valuesTextBox.Text = string.Join(Environment.NewLine, _testVariant.Values.Select(value => value.Title));
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            _testVariant.Title = titleTextBox.Text.Trim();
            // A new variant is stored first so that the values created below can refer to it.
            if (_testVariant.IsEmpty)
            {
                _testVariant.Store();
            }

            var titles = valueTitles;
            var values = _testVariant.Values;
            // Values are matched to lines ignoring case, so changing only the case of a line keeps
            // the existing value under its old title.
            foreach (var value in values.Where(value => !titles.Contains(value.Title, StringComparer.CurrentCultureIgnoreCase)))
            {
                value.Delete();
            }

            // A value is created only for a line that no existing value matches, again ignoring
            // case.
            foreach (var title in titles.Where(title => !values.Any(value => string.Equals(value.Title, title, StringComparison.CurrentCultureIgnoreCase))))
            {
                var value = _testVariant.Project.TestVariantManager.CreateNewTestVariantValue();
                value.Title = title;
                value.TestVariant = _testVariant;
                value.Store();
            }
        }

        /// <summary>
        /// Both line-break characters split the text and blank lines are dropped; for example,
        /// "a\r\n  b \r\n\r\n" gives ["a", "b"].
        /// </summary>
        private string[] valueTitles =>
            valuesTextBox.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(line => line.Trim()).Where(line => line.Length > 0).ToArray();

        /// <summary>
        /// The message that stops storing: no title, a title another variant has, or a value twice.
        /// </summary>
        private string checkForm()
        {
            var title = titleTextBox.Text.Trim();
            if (title.Length == 0)
            {
                return Resources.SR_TestVariantEditForm_checkForm_Cannot01;
            }

            // The variant's own ID is skipped so that keeping its current title is not counted as
            // a clash.
            if (_testVariant.Project.TestVariantManager.GetAllTestVariants().Any(variant =>
                    variant.ID != _testVariant.ID && string.Equals(variant.Title, title, StringComparison.CurrentCultureIgnoreCase)))
            {
                return Resources.SR_TestVariantEditForm_checkForm_Cannot02;
            }

            var titles = valueTitles;
            // Distinct ignores case, so for example the lines "x" and "X" give 1 distinct title
            // against 2 lines, and the form is rejected.
            return titles.Distinct(StringComparer.CurrentCultureIgnoreCase).Count() != titles.Length
                ? Resources.SR_TestVariantEditForm_checkForm_CannotStore03
                : null;
        }

        private void testVariantEditForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                RestoreState();
                CenterToParent();
                FillItemToControls();
                UpdateUI();
            }
        }

        private void testVariantEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only OK is checked and saved; Cancel closes the form without changes.
            if (DialogResult == DialogResult.OK)
            {
                var message = checkForm();
                if (message != null)
                {
                    MyMessageBox.Show(new MyMessageBoxInformation
                    {
                        Owner = this,
                        Text = message,
                        Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                        Buttons = MessageBoxButtons.OK,
                        Icon = MessageBoxIcon.Warning
                    });
                    // Cancelling the close keeps the form open with its input, so the user can
                    // correct it.
                    e.Cancel = true;
                    return;
                }

                FillControlsToItem();
            }

            // PersistState runs on every close that is not stopped, whether OK or Cancel, and
            // matches the RestoreState call in Load.
            PersistState();
        }

        private void titleTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }
    }
}
