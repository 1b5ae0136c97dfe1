namespace SybeNix.Runtime.Code.BusinessLogic.Projects
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// Loads a business object of any kind, named by its table (as links and search results name
    /// them), from the business object classes of all loaded assemblies.
    /// </summary>
    internal sealed class DynamicObjectsManager : DBObjectsManagerBase
    {
        private static readonly object TypesLock = new object();
        private static Dictionary<string, Type> _typesByTableName;

        public DynamicObjectsManager(Project project)
            : base(project)
        {
        }

        public DBObjectBase Load(int id, string tableName)
        {
            var type = findType(tableName);
            if (type == null)
            {
                throw new ArgumentException(string.Format(Properties.Resources.DynamicObjectsManager_UnknownTable, tableName), nameof(tableName));
            }

            return GetByID(type, id);
        }

        /// <summary>
        /// Looks again through the loaded assemblies when the name is unknown, as an assembly
        /// with business objects may have been loaded since.
        /// </summary>
        private static Type findType(string tableName)
        {
            lock (TypesLock)
            {
                if (_typesByTableName == null || !_typesByTableName.ContainsKey(tableName))
                {
                    _typesByTableName = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
                    foreach (var type in AppDomain.CurrentDomain.GetAssemblies().SelectMany(loadableTypes)
                                 .Where(t => typeof(DBObjectBase).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null))
                    {
                        var item = (DBObjectBase)Activator.CreateInstance(type);
                        _typesByTableName[item.TableName] = type;
                        _typesByTableName[item.ShortTableName] = type;
                    }
                }

                return _typesByTableName.TryGetValue(tableName, out var found) ? found : null;
            }
        }

        private static IEnumerable<Type> loadableTypes(System.Reflection.Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (System.Reflection.ReflectionTypeLoadException x)
            {
                return x.Types.Where(t => t != null);
            }
        }
    }
}
