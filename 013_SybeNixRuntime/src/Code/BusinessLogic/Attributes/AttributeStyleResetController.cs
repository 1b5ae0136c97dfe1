/*
 * Finds every element that has its own child default by querying the DynamicSettings table for the
 * key, then loads each of those elements. The default is cleared only where the element lies below
 * the given parent. Elements outside that subtree, and the parent itself, keep theirs.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Attributes
{
    using System.Data;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// Lets all elements below an element take its default attribute style again, by dropping
    /// the defaults they set for their own children.
    /// </summary>
    public class AttributeStyleResetController
    {
        private readonly Project _project;

        public AttributeStyleResetController(Project project)
        {
            _project = project;
        }

        public void ResetAllChildren(IAttributeAware parent)
        {
            var querier = _project.DataQuerier;
            var rows = querier.ExecuteTable(
                "SELECT [ObjectType], [ObjectID] FROM [DynamicSettings] WHERE [Name]=@Name",
                querier.CreateParameterCollection(querier.CreateParameter("@Name", AttributeStyleDefaultController.ChildElementsKey)));
            foreach (var row in rows.Rows.Cast<DataRow>())
            {
                // A row whose object does not load as an IAttributeAware is skipped.
                var element = _project.LoadDynamicDBObject(DBHelper.ReadField(row["ObjectID"], 0), DBHelper.ReadFieldString(row["ObjectType"])) as IAttributeAware;
                if (element != null && isBelow(element, parent))
                {
                    element.DefaultAttributeStyleForChildElements = null;
                }
            }
        }

        private static bool isBelow(IAttributeAware element, IAttributeAware parent)
        {
            // Elements are compared by Hash rather than by reference, because each loaded element
            // is a separate object.
            var parentHash = ((DBObjectBase)parent).Hash;
            // The walk starts one level up, so an element never counts as below itself.
            for (var current = element.AttributeParent; current != null; current = current.AttributeParent)
            {
                if (((DBObjectBase)current).Hash == parentHash)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
