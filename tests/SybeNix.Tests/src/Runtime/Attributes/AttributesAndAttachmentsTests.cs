/*
 * Tests attributes, attachments, tags and chaining on test cases in a temporary project.
 * addCaseInUnit makes the unit Login with the case Wrong password, which most tests build on. The
 * tests cover storing and reloading attributes and inheriting them from the unit, and importing or
 * linking files and deleting them. They also cover tags typed as text, removal of everything a
 * deleted case owns, and finding linked cases through chains.
 */
using System.IO;
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.Attachments;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Chaining;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Tags;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using Xunit;

namespace SybeNix.Tests.Runtime.Attributes
{
    public class AttributesAndAttachmentsTests
    {
        /// <summary>
        /// The unit is returned through out, so tests can attach further cases to it or set
        /// attributes on it.
        /// </summary>
        private static TestCase addCaseInUnit(Project project, out TestUnit unit)
        {
            unit = project.TestUnitManager.CreateNewTestUnit();
            unit.Title = "Login";
            unit.Store();
            var testCase = project.TestCaseManager.CreateNewTestCase();
            testCase.TestUnit = unit;
            testCase.Title = "Wrong password";
            testCase.Store();
            return testCase;
        }

        [Fact]
        public void An_attribute_of_a_style_field_is_stored_on_a_test_case_and_read_back()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var testCase = addCaseInUnit(project, out _);
                var style = project.AttributeManager.CreateNewAttributeStyle();
                style.Name = "Review";
                style.Store();
                var field = project.AttributeManager.CreateNewAttributeStyleField();
                field.AttributeStyle = style;
                field.Name = "Priority";
                // The field belongs to the style Review, and the case's attribute is got through
                // this field.
                field.FieldType = AttributeStyleFieldType.SelectField;
                field.Store();

                var attribute = testCase.GetAttribute(field);
                attribute.Value = "High";
                attribute.Store();

                // The project is closed and loaded again, so the asserts below read stored data
                // and not objects held in memory.
                project.Close(null, false);
                project.Load(folder.Folder);

                var loadedCase = project.TestCaseManager.GetTestCaseByID(testCase.ID);
                // The style is looked up as review in lower case, yet it was stored as Review. So
                // this lookup is expected to ignore case.
                var loaded = loadedCase.GetAttribute(project.AttributeManager.GetAttributeStyleByName("review").Fields.Single());
                Assert.Equal(attribute.ID, loaded.ID);
                Assert.Equal("Priority", loaded.Name);
                Assert.Equal("High", project.AttributeManager.GetCumulatedAttributeValue(loadedCase, "Priority"));
                // Priority is the only attribute name found on test cases.
                Assert.Equal(new[] { "Priority" }, project.AttributeManager.GetAllDistinctAttributeNames("TestCases"));
            }
        }

        [Fact]
        public void A_test_case_inherits_the_attributes_of_its_test_unit_unless_it_has_its_own()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var testCase = addCaseInUnit(project, out var unit);
                foreach (var name in new[] { "Component", "Owner" })
                {
                    // Component and Owner are set on the unit, and both get the value unit.
                    var inherited = unit.GetAttribute(name, null);
                    inherited.Value = "unit";
                    inherited.Store();
                }

                // The case's own attribute is named owner in lower case. It is expected to replace
                // the unit's Owner, not sit beside it.
                var own = testCase.GetAttribute("owner", null);
                own.Value = "case";
                own.Store();

                // There are two entries, not three, so Owner and owner were merged. The case's
                // value and spelling win, and Component is inherited from the unit.
                var values = testCase.CumulatedEffectiveAttributes.ToDictionary(a => a.Name, a => a.Value);
                Assert.Equal(2, values.Count);
                Assert.Equal("unit", values["Component"]);
                Assert.Equal("case", values["owner"]);
            }
        }

        [Fact]
        public void An_imported_file_is_copied_into_the_project_and_removed_with_its_row()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var testCase = addCaseInUnit(project, out _);
                var source = Path.Combine(folder.Folder.FullName, "screenshot.txt");
                File.WriteAllText(source, "error dialog");

                // With false the file is copied into the project. The source is deleted next, to
                // show the attachment no longer needs it.
                project.AttachmentManager.ImportFile(new FileInfo(source), false, testCase);
                File.Delete(source);

                var attachment = project.AttachmentManager.GetAttachmentByID(testCase.Attachments.Single().ID);
                // The copy lies under the project's attachments folder, yet its export name stays
                // the name of the imported file.
                Assert.StartsWith(project.AttachmentsBaseFolderPath.FullName, attachment.FilePath.FullName);
                Assert.Equal("error dialog", File.ReadAllText(attachment.FilePath.FullName));
                Assert.Equal("screenshot.txt", attachment.GetExportFileName());

                var filePath = attachment.FilePath.FullName;
                // Deleting a copied attachment removes the file from disk and the attachment from
                // the case's list.
                attachment.Delete();
                Assert.False(File.Exists(filePath));
                Assert.Empty(testCase.Attachments);
            }
        }

        [Fact]
        public void Deleting_a_test_case_deletes_its_attributes_attachments_and_tags()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var testCase = addCaseInUnit(project, out _);
                var source = Path.Combine(folder.Folder.FullName, "log.txt");
                File.WriteAllText(source, "log");
                var filePath = project.AttachmentManager.ImportFile(new FileInfo(source), false, testCase).FilePath.FullName;
                var attribute = testCase.GetAttribute("Owner", null);
                // The attribute is stored without a value, so a row exists in Attributes even
                // though nothing was set.
                attribute.Store();
                TagHelper.SetTags("smoke", testCase);

                // Deleting the case is expected to remove its attachment file along with its rows
                // in the three tables checked below.
                testCase.Delete();

                Assert.False(File.Exists(filePath));
                foreach (var table in new[] { "Attributes", "Attachments", "TAGS" })
                {
                    // COUNT(*) is converted to long, so the compare works whatever numeric type
                    // the provider returns.
                    Assert.Equal(0L, System.Convert.ToInt64(project.DataQuerier.ExecuteValue("SELECT COUNT(*) FROM [" + table + "]", null)));
                }
            }
        }

        [Fact]
        public void Tags_typed_as_text_replace_those_a_test_case_had_and_are_copied_to_another_object()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var testCase = addCaseInUnit(project, out var unit);
                TagHelper.SetTags("old", testCase);
                // Setting tags replaces old. The text is split on semicolons and commas, trimmed,
                // and empty parts are dropped. Smoke is dropped as a duplicate of smoke that
                // differs only in case, and the first spelling is kept.
                TagHelper.SetTags(" smoke; login,Smoke, ", testCase);
                Assert.Equal("smoke, login", testCase.Tags.GetUserReadable());

                var copy = project.TestCaseManager.CreateNewTestCase();
                copy.TestUnit = unit;
                // The copy is stored before its tags are copied, so the copied tags can refer to
                // it.
                copy.Store();
                // The copy is expected to get the same tags in the same order.
                TagCloneController.CopyTagsFrom(copy, testCase);
                Assert.Equal("smoke, login", copy.Tags.GetUserReadable());
            }
        }

        [Fact]
        public void A_dynamically_linked_file_stays_where_it_is_when_its_attachment_is_deleted()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var testCase = addCaseInUnit(project, out _);
                var source = Path.Combine(folder.Folder.FullName, "spec.txt");
                File.WriteAllText(source, "spec");

                // With true the file is linked, not copied. The attachment points at the source
                // path itself.
                var attachment = project.AttachmentManager.ImportFile(new FileInfo(source), true, testCase);
                Assert.Equal(source, attachment.FilePath.FullName);

                // Deleting a linked attachment leaves the file where it was.
                attachment.Delete();
                Assert.True(File.Exists(source));
            }
        }

        [Fact]
        public void Linked_items_are_found_through_their_chains_and_a_removed_or_deleted_one_drops_out()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var first = addCaseInUnit(project, out var unit);
                TestCase add(string title)
                {
                    var testCase = project.TestCaseManager.CreateNewTestCase();
                    testCase.TestUnit = unit;
                    testCase.Title = title;
                    testCase.Store();
                    return testCase;
                }

                var second = add("Second");
                var third = add("Third");
                var copy = add("Copy of second");
                var chaining = new ChainingManager(project);
                // Second is linked to first, third to second, and the copy takes second's chain
                // entries. So all four cases end up in one chain.
                chaining.LinkChainElementToOtherChainElement(second, first);
                chaining.LinkChainElementToOtherChainElement(third, second);
                ChainingManager.CopyChainElementsFrom(copy, second);

                string[] titles(IChainElement element, bool recursive) =>
                    ChainingManager.GetChainedItems(element, recursive, false).Select(item => item.ChainItemName).OrderBy(t => t).ToArray();
                // Without recursion, first already sees the copy, Second and Third, sorted by
                // title. So third, which was linked through second, is in the same chain.
                Assert.Equal(new[] { "Copy of second", "Second", "Third" }, titles(first, false));
                // With the third argument true, first itself is expected in the list. Its parent
                // path is the unit's title.
                Assert.Equal(new[] { "Login / Wrong password" }, ChainingManager.GetChainedItems(first, false, true)
                    .Where(item => item.ChainItemID == first.ID).Select(item => item.ChainItemVisualParentPath + " / " + item.ChainItemName));

                // Third is taken out of first's chain, and resetting the copy's IDs takes the copy
                // out too. Only Second is left, even with recursion.
                ChainingManager.RemoveElementFromChainUniqueID(first, third);
                ChainingManager.ResetUniqueIDs(copy, false);
                Assert.Equal(new[] { "Second" }, titles(first, true));

                // Deleting second removes it from the chain as well, so first has no chained items
                // left.
                second.Delete();
                Assert.Empty(titles(first, true));
            }
        }
    }
}
