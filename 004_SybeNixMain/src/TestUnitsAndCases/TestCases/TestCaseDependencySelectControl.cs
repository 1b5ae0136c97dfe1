/*
 * Holds a set of test case IDs and shows only how many there are in a read-only button edit. The
 * ellipsis button opens the test case selection dialog and adds the chosen case to the set; the
 * delete button empties the set. Every change goes through DependentTestCaseIDs so the text is
 * always refreshed.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Properties;
using SybeNix.Main.TestUnitsAndCases.TestCases.Select;

namespace SybeNix.Main.TestUnitsAndCases.TestCases
{
    /// <summary>
    /// The test cases a test case depends upon: the ellipsis button adds one chosen in the test
    /// case selection, the delete button clears them.
    /// </summary>
    public partial class TestCaseDependencySelectControl : ExtendedUserControlBase
    {
        /// <summary>
        /// This is never null, so updateTextBox and Union can use it without a check.
        /// </summary>
        private int[] _dependentTestCaseIDs = new int[0];

        public TestCaseDependencySelectControl()
        {
            InitializeComponent();
            updateTextBox();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int[] DependentTestCaseIDs
        {
            get { return _dependentTestCaseIDs; }
            set
            {
                // Null is stored as an empty array, which keeps the rule that the field is never
                // null.
                _dependentTestCaseIDs = value ?? new int[0];
                updateTextBox();
            }
        }

        private void updateTextBox()
        {
            var count = _dependentTestCaseIDs.Length;
            // Zero shows the none text; for example, 1 gives "1 test case" and 3 gives "3 test
            // cases".
            textBox.Text = count == 0
                ? Resources.TestCaseDependencySelectControl_updateTextBox__None_
                : string.Format("{0} {1}", count, count == 1
                    ? Resources.TestCaseDependencySelectControl_updateTextBox_test_case
                    : Resources.TestCaseDependencySelectControl_updateTextBox_test_cases);
        }

        private void textBox_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The ellipsis button is every button that is not the delete button.
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                DependentTestCaseIDs = new int[0];
                return;
            }

            using (var form = new TestCaseSelectionForm())
            {
                if (form.ShowDialog(this) == DialogResult.OK && form.SelectedItem != null)
                {
                    // Union drops duplicates, so choosing a case already in the set leaves the set
                    // and the count unchanged.
                    DependentTestCaseIDs = _dependentTestCaseIDs.Union(new[] { form.SelectedItem.TestCase.ID }).ToArray();
                }
            }
        }
    }
}
