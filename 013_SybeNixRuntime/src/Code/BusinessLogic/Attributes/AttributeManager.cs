/*
 * Loads and creates the attributes and attribute styles of a project through its data querier.
 * Attributes are keyed by the owning object's table name and ID. Cumulated lookups walk up the
 * AttributeParent chain, and an object's own attributes win over inherited ones of the same name,
 * case ignored. Style lookups by name or category load all styles and filter in memory. Attributes
 * and styles created here are bound to this manager and are not stored until their own Store runs.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Attributes
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data.Caching;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class AttributeManager : DBObjectsManagerBase
    {
        public AttributeManager(Project project)
            : base(project)
        {
        }

        /// <summary>
        /// Example: ("Users", 5) gives "Users#5"; the invariant culture keeps the number free of
        /// culture formatting.
        /// </summary>
        public static string GetObjectHash(string objectType, int objectID)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}#{1}", objectType, objectID);
        }

        public static string GetObjectHash(DBObjectBase obj)
        {
            return GetObjectHash(obj.TableName, obj.ID);
        }

        public Attribute CreateNewAttribute()
        {
            return new Attribute { OwningManager = this };
        }

        public AttributeStyle CreateNewAttributeStyle()
        {
            return new AttributeStyle { OwningManager = this };
        }

        public AttributeStyleField CreateNewAttributeStyleField()
        {
            return new AttributeStyleField { OwningManager = this };
        }

        public AttributeStyle GetAttributeStyleByID(int id)
        {
            return GetByID<AttributeStyle>(id);
        }

        public AttributeStyleField GetAttributeStyleFieldByID(int id)
        {
            return GetByID<AttributeStyleField>(id);
        }

        public AttributeStyleCollection GetAllAttributeStyles()
        {
            // Ordered by category, then name, then ID.
            return new AttributeStyleCollection(LoadArrayFromTable<AttributeStyle>(Project.DataQuerier.ExecuteTable(
                "SELECT * FROM [AttributeStyles] ORDER BY [UICategoryName], [Name], [ID]", new DataCacheInformation("AttributeStyles"))));
        }

        /// <summary>
        /// The style of that name (case ignored), or null.
        /// </summary>
        public AttributeStyle GetAttributeStyleByName(string name)
        {
            // Loads every style and searches the list. If two names differ only in case, the first
            // one in category and name order wins.
            return GetAllAttributeStyles().FirstOrDefault(style => string.Equals(style.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public List<string> GetAllDistinctAttributeStyleCategoryNames()
        {
            // Empty category names are dropped. Distinct compares case-sensitively, so "Test" and
            // "test" both appear.
            return GetAllAttributeStyles().Select(style => style.UICategoryName)
                .Where(name => !string.IsNullOrEmpty(name)).Distinct().ToList();
        }

        public AttributeStyleFieldCollection GetAttributeStyleFields(AttributeStyle style)
        {
            var querier = Project.DataQuerier;
            // Fields come in OrderPosition order, with ties broken by ID.
            return new AttributeStyleFieldCollection(LoadArrayFromTable<AttributeStyleField>(querier.ExecuteTable(
                "SELECT * FROM [AttributeStyleFields] WHERE [AttributeStyleID]=@ID ORDER BY [OrderPosition], [ID]",
                querier.CreateParameterCollection(querier.CreateParameter("@ID", style.ID)),
                new DataCacheInformation("AttributeStyleFields"))));
        }

        /// <summary>
        /// The names of all attributes, of objects of the given table only where one is given.
        /// </summary>
        public string[] GetAllDistinctAttributeNames(string objectType = null)
        {
            var querier = Project.DataQuerier;
            // Only null means all tables; an empty string is used as a table name and filters on
            // it.
            var table = objectType == null
                ? querier.ExecuteTable("SELECT DISTINCT [Name] FROM [Attributes] ORDER BY [Name]", new DataCacheInformation("Attributes"))
                : querier.ExecuteTable("SELECT DISTINCT [Name] FROM [Attributes] WHERE [ObjectType]=@ObjectType ORDER BY [Name]",
                    querier.CreateParameterCollection(querier.CreateParameter("@ObjectType", objectType)),
                    new DataCacheInformation("Attributes"));
            // Rows with a null or empty name are left out.
            return table.Rows.Cast<System.Data.DataRow>().Select(row => row["Name"] as string)
                .Where(name => !string.IsNullOrEmpty(name)).ToArray();
        }

        public IAttributeAware GetObject(string objectType, int objectID)
        {
            // An empty type or an ID of zero or less gives null without a query. A loaded object
            // that is not IAttributeAware also gives null.
            return string.IsNullOrEmpty(objectType) || objectID <= 0
                ? null
                : Project.LoadDynamicDBObject(objectID, objectType) as IAttributeAware;
        }

        /// <summary>
        /// The object's own attributes.
        /// </summary>
        public AttributeCollection GetAttributes(DBObjectBase obj)
        {
            var querier = Project.DataQuerier;
            return new AttributeCollection(LoadArrayFromTable<Attribute>(querier.ExecuteTable(
                "SELECT * FROM [Attributes] WHERE [ObjectType]=@ObjectType AND [ObjectID]=@ObjectID ORDER BY [Name], [ID]",
                querier.CreateParameterCollection(
                    querier.CreateParameter("@ObjectType", obj.TableName),
                    querier.CreateParameter("@ObjectID", obj.ID)),
                new DataCacheInformation("Attributes"))));
        }

        /// <summary>
        /// The object's own attributes, then those its attribute parents entail and none nearer
        /// has by name already.
        /// </summary>
        public AttributeCollection GetCumulatedAttributes(IAttributeAware obj)
        {
            var result = new AttributeCollection();
            // Example: object A has Color, and its parent P has Color and Size, both entailed; the
            // result is A's Color followed by P's Size. A parent's attribute that is not entailed
            // is never inherited.
            for (var current = obj; current != null; current = current.AttributeParent)
            {
                // The name set is rebuilt before each level from what has been collected, so two
                // attributes with the same name on one object are both kept.
                var names = new HashSet<string>(result.Select(attribute => attribute.Name), StringComparer.OrdinalIgnoreCase);
                // AddRange runs the filter at once, while current still holds this level, so the
                // captured loop variable gives the right comparison. The cast throws for a parent
                // that is not a DBObjectBase.
                result.AddRange(GetAttributes((DBObjectBase)current).Where(attribute => !names.Contains(attribute.Name) && (current == obj || attribute.Entail)));
            }

            return result;
        }

        /// <summary>
        /// The value of the named attribute, the object's own or inherited, or null.
        /// </summary>
        public string GetCumulatedAttributeValue(IAttributeAware obj, string name)
        {
            // The first match belongs to the nearest object, because GetCumulatedAttributes lists
            // the object's own attributes first.
            return GetCumulatedAttributes(obj)
                .FirstOrDefault(attribute => string.Equals(attribute.Name, name, StringComparison.OrdinalIgnoreCase))?.Value;
        }

        /// <summary>
        /// The object's own attribute of that style field, or a new one (not stored yet).
        /// </summary>
        public Attribute GetAttribute(IAttributeAware obj, AttributeStyleField field)
        {
            // Matches by style field ID, not by name; a new attribute takes the field's name.
            return GetAttributes((DBObjectBase)obj).FirstOrDefault(attribute => attribute.AttributeStyleFieldID == field.ID)
                   ?? createAttribute(obj, field.Name, field);
        }

        /// <summary>
        /// The object's own attribute of that name, or a new one of the field (not stored yet).
        /// </summary>
        public Attribute GetAttribute(IAttributeAware obj, string name, AttributeStyleField field)
        {
            // Matches by name with case ignored, even when the attribute found belongs to a
            // different field.
            return GetAttributes((DBObjectBase)obj).FirstOrDefault(attribute => string.Equals(attribute.Name, name, StringComparison.OrdinalIgnoreCase))
                   ?? createAttribute(obj, name, field);
        }

        /// <summary>
        /// Binds the new attribute to its owner and field and sets its name without storing it.
        /// </summary>
        private Attribute createAttribute(IAttributeAware obj, string name, AttributeStyleField field)
        {
            var attribute = CreateNewAttribute();
            attribute.Object = obj;
            attribute.AttributeStyleField = field;
            attribute.Name = name;
            return attribute;
        }
    }
}
