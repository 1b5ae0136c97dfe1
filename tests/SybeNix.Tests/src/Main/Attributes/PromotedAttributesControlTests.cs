using System.Linq;
using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using SybeNix.Main.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;
using SybeNix.Tests.Runtime;
using Xunit;

namespace SybeNix.Tests.Main.Attributes
{
    /// <summary>
    /// Creates an attribute style "Review" with two short text fields, of which only Priority is
    /// promoted, and assigns it to test cases in the project settings. It then hosts a
    /// PromotedAttributesControl in a panel for a new test case. The test expects exactly one
    /// editor, for the promoted field. Typing into it, validating and storing must raise Stored,
    /// save "High" as the test case's Priority attribute and leave the panel visible.
    /// </summary>
    public class PromotedAttributesControlTests
    {
        [Fact]
        public void A_promoted_field_edited_in_the_test_case_form_is_stored_as_the_test_cases_attribute()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var style = project.AttributeManager.CreateNewAttributeStyle();
                style.Name = "Review";
                style.Store();
                foreach (var name in new[] { "Priority", "Notes" })
                {
                    var field = project.AttributeManager.CreateNewAttributeStyleField();
                    field.AttributeStyle = style;
                    field.Name = name;
                    field.FieldType = AttributeStyleFieldType.ShortTextField;
                    // Only Priority is promoted, so Notes must not get an editor.
                    field.IsPromoted = name == "Priority";
                    field.Store();
                }

                // Makes the style apply to test cases; the control's fields come from this
                // setting.
                project.Settings.SettingsAttributeStyles.All = new[] { new ProjectSettingsAttributeStyle(AttributeStyleFor.TestCase, style) };
                var unit = project.TestUnitManager.CreateNewTestUnit();
                unit.Title = "Login";
                unit.Store();
                var testCase = project.TestCaseManager.CreateNewTestCase();
                testCase.TestUnit = unit;
                testCase.Title = "Wrong password";
                testCase.Store();

                using (var groupBox = new Panel())
                using (var control = new PromotedAttributesControl())
                {
                    groupBox.Controls.Add(control);
                    var stored = false;
                    control.Stored += (sender, e) => stored = true;
                    // The panel is passed as the group box the control belongs to. The two nulls
                    // are left unset, and the test case is the context object.
                    control.Initialize(groupBox, null, null, contextObject: testCase);

                    // The editors sit in the control's first child. Single shows that no editor
                    // was made for Notes.
                    var editors = control.Controls[0].Controls.OfType<MyTextEdit>().ToArray();
                    Assert.Single(editors);
                    editors[0].Text = "High";
                    // Validation runs before Store.
                    control.ValidateControl();
                    control.Store();

                    Assert.True(stored);
                    // The value is read back by field name, so it is checked as stored data and
                    // not just as editor text.
                    Assert.Equal("High", project.AttributeManager.GetCumulatedAttributeValue(testCase, "Priority"));
                    Assert.True(groupBox.Visible);
                }
            }
        }
    }
}
