namespace SybeNix.Runtime.Code.BusinessLogic.Projects.Settings
{
    using System;
    using System.Globalization;
    using Ralvenor.VoyagerLibrary.Tools.Storage;

    /// <summary>
    /// The named values of one object (table and ID) in the project's [DynamicSettings] table,
    /// written at once. Values are kept as invariant text; setting null removes the value.
    /// </summary>
    public class PersistentDynamicSettings : IPersistentPairStorage
    {
        private readonly Project _project;
        private readonly string _objectType;
        private readonly int _objectID;

        public PersistentDynamicSettings(Project project, string objectType, int objectID)
        {
            _project = project ?? throw new ArgumentNullException(nameof(project));
            _objectType = objectType;
            _objectID = objectID;
        }

        public object this[string name]
        {
            get => RetrieveValue(name);
            set
            {
                if (value == null)
                    DeleteValue(name);
                else
                    PersistValue(name, value);
            }
        }

        public object RetrieveValue(string name)
        {
            var value = _project.DataQuerier.ExecuteValue(
                "SELECT [Value] FROM [DynamicSettings] WHERE [ObjectType]=@ObjectType AND [ObjectID]=@ObjectID AND [Name]=@Name",
                keyParameters(name));
            return value == null || value is DBNull ? null : value;
        }

        public void PersistValue(string name, object value)
        {
            DeleteValue(name);
            var q = _project.DataQuerier;
            var parameters = keyParameters(name);
            parameters.Add(q.CreateParameter("@Value", Convert.ToString(value, CultureInfo.InvariantCulture)));
            q.ExecuteNonQuery(
                "INSERT INTO [DynamicSettings] ([ObjectType], [ObjectID], [Name], [Value]) VALUES (@ObjectType, @ObjectID, @Name, @Value)",
                parameters);
        }

        public void DeleteValue(string name)
        {
            _project.DataQuerier.ExecuteNonQuery(
                "DELETE FROM [DynamicSettings] WHERE [ObjectType]=@ObjectType AND [ObjectID]=@ObjectID AND [Name]=@Name",
                keyParameters(name));
        }

        /// <summary>
        /// Every value is written when it is set, so nothing waits here.
        /// </summary>
        public void Flush()
        {
        }

        /// <summary>
        /// Returns once every value is stored, which Flush already guarantees.
        /// </summary>
        public void FlushSynchron()
        {
            Flush();
        }

        private Ralvenor.VoyagerLibrary.Data.IAdoNetParameterCollection keyParameters(string name)
        {
            var q = _project.DataQuerier;
            return q.CreateParameterCollection(
                q.CreateParameter("@ObjectType", _objectType),
                q.CreateParameter("@ObjectID", _objectID),
                q.CreateParameter("@Name", name));
        }
    }
}
