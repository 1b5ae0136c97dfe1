namespace SybeNix.Runtime.Code.BusinessLogic.Attributes
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public static class AttributeCloneController
    {
        /// <summary>
        /// Copies the source object's own attributes to the stored destination, as new attributes.
        /// </summary>
        public static void CopyAttributesFrom(DBObjectBase destination, Project project, DBObjectBase source)
        {
            foreach (var attribute in project.AttributeManager.GetAttributes(source))
            {
                var copy = project.AttributeManager.CreateNewAttribute();
                copy.CopyFrom(attribute);
                copy.ObjectType = destination.TableName;
                copy.ObjectID = destination.ID;
                copy.Store();
            }
        }
    }
}
