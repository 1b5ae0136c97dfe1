/*
 * Tests the Word import in two ways. The wizard form must open with exactly one of its three
 * existing-chapter options checked. Checking a top chapter in WordStructureTreeControl must also
 * check its sub-chapters.
 */
using System.Linq;
using System.Reflection;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using SybeNix.Main.Requirements.WordImporting;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.WordImporting.StructureParsing;
using Xunit;

namespace SybeNix.Tests.Main.Requirements
{
    public class ImportWordDocumentWizardTests
    {
        [Fact]
        public void The_word_import_opens_with_one_way_to_treat_existing_chapters_chosen()
        {
            using (var form = new ImportWordDocumentWizardForm())
            {
                // Importing into a document with chapters needs one of the three choices.
                var choices = new[] { "overwriteExistingItemsRadioButton", "skipExistingChaptersRadioButton", "ignoreExistingChaptersRadioButton" };
                // Assert.Single fails both when no option is checked and when several are.
                Assert.Single(choices.Where(name => ((CheckEdit)form.Controls.Find(name, true)[0]).Checked));
            }
        }

        [Fact]
        public void Checking_a_chapter_in_the_word_structure_checks_its_sub_chapters_too()
        {
            using (var structure = new WordStructureTreeControl())
            {
                var login = new WordStructureItem { Name = "Login" };
                login.ChildItems.Add(new WordStructureItem { Name = "Passwords", ParentItem = login });
                login.ChildItems.Add(new WordStructureItem { Name = "Lockout", ParentItem = login });
                structure.Fill(new[] { login, new WordStructureItem { Name = "Sessions" } });

                // What the tree does when the user ticks a box: the node is checked, then
                // AfterCheckNode is raised.
                var node = ((TreeList)structure.Controls.Find("treeView", true)[0]).Nodes[0];
                node.Checked = true;
                // The private handler is called by reflection with a null sender. GetMethod
                // returns null if no such non-public instance method exists.
                typeof(WordStructureTreeControl).GetMethod("treeView_AfterCheckNode", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(structure, new object[] { null, new NodeEventArgs(node) });

                // Sessions, a separate top chapter, stays unchecked, so three of the four items
                // are checked, listed parent first.
                Assert.Equal(new[] { "Login", "Passwords", "Lockout" }, structure.CheckedItems.Select(i => i.Name));
                Assert.Equal(3, structure.CheckCount);
            }
        }
    }
}
