namespace SybeNix.Runtime.Code.BusinessLogic.Attributes
{
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public static class AttributeCloneController
    {
        /// <summary>
        /// Copies the source object's own attributes to the stored destination, as new attributes;
        /// in another project an attribute is of the style field of the same style and field
        /// names there, or of none.
        /// </summary>
        public static void CopyAttributesFrom(DBObjectBase destination, Project project, DBObjectBase source)
        {
            foreach (var attribute in source.Project.AttributeManager.GetAttributes(source))
            {
                var copy = project.AttributeManager.CreateNewAttribute();
                copy.CopyFrom(attribute);
                var sourceField = source.Project != project ? attribute.AttributeStyleField : null;
                if (sourceField != null)
                {
                    copy.AttributeStyleField = project.AttributeManager.GetAttributeStyleByName(sourceField.AttributeStyle?.Name)?.Fields
                        .FirstOrDefault(field => field.Name == sourceField.Name);
                }

                copy.ObjectType = destination.TableName;
                copy.ObjectID = destination.ID;
                copy.Store();
            }
        }
    }
}
