/*
 * Checks that reordering rows in two tree lists is written back to the stored fields of an
 * attribute style and of a quick style. The test creates one style of each kind and adds fields
 * "A" and "B" to both. Each field gets its own node in a list, with the field in the node's Tag.
 * It then moves the second node to the top and has each list set its order positions. Reading the
 * fields back through the managers must give B before A, which shows that the stored order follows
 * the list rather than the order of creation.
 */
using System.Linq;
using SybeNix.Main.Helper.ExtendedTree;
using Xunit;

namespace SybeNix.Tests.Runtime.Attributes
{
    public class StyleFieldOrderTests
    {
        [Fact]
        public void The_fields_of_an_attribute_style_and_of_a_quick_style_take_the_order_of_their_list()
        {
            using (var folder = new ProjectFolder())
            using (var attributeList = new ExtendedTreeListControl())
            using (var quickList = new ExtendedTreeListControl())
            {
                var project = folder.Project;
                var attributeStyle = project.AttributeManager.CreateNewAttributeStyle();
                attributeStyle.Name = "Review";
                attributeStyle.Store();
                var quickStyle = project.QuickManager.CreateNewQuickStyle();
                quickStyle.Name = "Manual test";
                quickStyle.Store();
                foreach (var name in new[] { "A", "B" })
                {
                    var attributeField = project.AttributeManager.CreateNewAttributeStyleField();
                    attributeField.AttributeStyle = attributeStyle;
                    attributeField.Name = name;
                    attributeField.Store();
                    // The field is put into the node's Tag so that the list can map each row back
                    // to the stored object whose position it has to set.
                    attributeList.AppendNode(new object[1], null, attributeField).Tag = attributeField;
                    var quickField = project.QuickManager.CreateNewQuickStyleField();
                    quickField.QuickStyle = quickStyle;
                    quickField.Name = name;
                    quickField.Store();
                    quickList.AppendNode(new object[1], null, quickField).Tag = quickField;
                }

                // Moving the node at index 1 to index 0 turns the visible order A, B into B, A for
                // both lists.
                attributeList.SetNodeIndex(attributeList.Nodes[1], 0);
                quickList.SetNodeIndex(quickList.Nodes[1], 0);
                // The reads below come from the managers and not from the lists, so they only see
                // the new order once this call has set the positions.
                attributeList.EnsureItemsOrderPositionsSet(null);
                quickList.EnsureItemsOrderPositionsSet(null);

                Assert.Equal(new[] { "B", "A" }, project.AttributeManager.GetAttributeStyleFields(attributeStyle).Select(f => f.Name));
                Assert.Equal(new[] { "B", "A" }, project.QuickManager.GetQuickStyleByID(quickStyle.ID).Fields.Select(f => f.Name));
            }
        }
    }
}
