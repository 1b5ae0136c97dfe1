/*
 * Tests which attribute style a test case uses by default, and the limits on the type and size of
 * attached files. For the style, the case takes the nearest style its test units set for their
 * children, and otherwise the project's default for test cases. For attachments, the test changes
 * the allowed extensions and maximum size and checks which files are refused.
 */
using System;
using System.IO;
using SybeNix.Runtime.Code.BusinessLogic.Attachments;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using Xunit;

namespace SybeNix.Tests.Runtime.Attributes
{
    public class AttributeStyleDefaultsTests
    {
        /// <summary>
        /// Every style is stored before it is used, so it has an ID that the asserts can compare.
        /// </summary>
        private static AttributeStyle addStyle(Project project, string name)
        {
            var style = project.AttributeManager.CreateNewAttributeStyle();
            style.Name = name;
            style.Store();
            return style;
        }

        [Fact]
        public void A_test_case_takes_the_style_its_test_units_set_for_their_children_else_the_projects_default()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var parent = project.TestUnitManager.CreateNewTestUnit();
                parent.Title = "Web";
                parent.Store();
                var unit = project.TestUnitManager.CreateNewTestUnit();
                unit.Title = "Login";
                unit.Parent = parent;
                unit.Store();
                var testCase = project.TestCaseManager.CreateNewTestCase();
                testCase.TestUnit = unit;
                testCase.Title = "Wrong password";
                testCase.Store();

                // With no style set anywhere, the effective default is null.
                Assert.Null(testCase.EffectiveDefaulAttributeStyleForThisElement);

                var projectDefault = addStyle(project, "Standard");
                // Setting All to a single entry makes projectDefault the project-wide default for
                // test cases.
                project.Settings.SettingsAttributeStyles.All = new[] { new SybeNix.Runtime.Code.BusinessLogic.Projects.Settings.ProjectSettingsAttributeStyle(AttributeStyleFor.TestCase, projectDefault) };
                Assert.Equal(projectDefault.ID, testCase.EffectiveDefaulAttributeStyleForThisElement.ID);
                // The entry was made for TestCase, yet asking for TestCases is expected to return
                // it as well.
                Assert.Equal(projectDefault.ID, project.Settings.SettingsAttributeStyles.GetDefaultAttributeStyleFor(AttributeStyleFor.TestCases).ID);

                var webStyle = addStyle(project, "Web");
                // A style set on the grandparent for its children beats the project default.
                parent.DefaultAttributeStyleForChildElements = webStyle;
                Assert.Equal(webStyle.ID, testCase.EffectiveDefaulAttributeStyleForThisElement.ID);
                Assert.Equal(webStyle.ID, new AttributeStyleDefaultController(project).GetDefaultAttributeStyleForTestCases(unit).ID);

                // The unit is nearer to the case than the parent, so its style wins over the
                // parent's.
                unit.DefaultAttributeStyleForChildElements = projectDefault;
                Assert.Equal(projectDefault.ID, testCase.EffectiveDefaulAttributeStyleForThisElement.ID);
                // Resetting clears the styles of the parent's children, but the parent's own
                // setting stays. The case then falls back to the parent's style.
                new AttributeStyleResetController(project).ResetAllChildren(parent);
                Assert.Null(unit.DefaultAttributeStyleForChildElements);
                Assert.Equal(webStyle.ID, testCase.EffectiveDefaulAttributeStyleForThisElement.ID);

                // With no unit setting a style, the project default applies again.
                parent.DefaultAttributeStyleForChildElements = null;
                Assert.Equal(projectDefault.ID, testCase.EffectiveDefaulAttributeStyleForThisElement.ID);
            }
        }

        [Fact]
        public void Attaching_a_file_of_a_type_or_size_the_project_does_not_allow_is_refused()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var limits = new AttachmentLimitController(project);
                var file = Path.Combine(folder.Folder.FullName, "big.exe");
                // Two megabytes of zeros make a file that is over the one-megabyte limit set
                // later.
                File.WriteAllBytes(file, new byte[2 * 1024 * 1024]);

                // With no allowed extensions set, there is no open-dialog filter and any file
                // passes.
                Assert.Null(limits.GetOpenFilter());
                limits.CheckAllowed(new[] { file });

                project.Settings.AttachmentAllowedExtensions = "pdf; .PNG";
                // The list "pdf; .PNG" is trimmed, given a dot where one is missing and
                // lower-cased, which produces *.pdf;*.png at the end of the filter.
                Assert.EndsWith("|*.pdf;*.png", limits.GetOpenFilter());
                // The .exe file is now refused because of its type, with
                // InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() => limits.CheckAllowed(new[] { file }));

                var image = Path.ChangeExtension(file, ".png");
                File.Move(file, image);
                // The same bytes under a .png name pass while no size limit is set.
                limits.CheckAllowed(new[] { image });
                project.Settings.AttachmentMaxFileSizeMB = 1;
                // A limit of 1 MB refuses the file, which is about 2 MB.
                Assert.Throws<InvalidOperationException>(() => limits.CheckAllowed(new[] { image }));
            }
        }
    }
}
