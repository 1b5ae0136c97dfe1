namespace SybeNix.Runtime.Code.BusinessObjects.Base
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using Ralvenor.VoyagerLibrary.Data;
    using Ralvenor.VoyagerLibrary.Data.Caching;
    using SybeNix.Runtime.Code.AppHost;
    using SybeNix.Runtime.Code.BusinessLogic.Locking;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Properties;
    using ZetaLongPaths;

    /// <summary>
    /// One row of one table of the project's database, keyed by its integer [ID]. A derived class
    /// names its table, reads its fields in Load(DataRow), writes them in Store(DataRow) and, in
    /// Store(), writes its row through an updater and then calls base.Store().
    /// </summary>
    public abstract class DBObjectBase : ILockable, IPropertyGridInformationProvider
    {
        protected int _id;

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public DateTime DateCreated { get; set; }

        public DateTime DateModified { get; set; }

        /// <summary>
        /// The users who created and last changed the object, where its table records them.
        /// </summary>
        public int UserCreatedID { get; set; }

        public int UserModifiedID { get; set; }

        public User UserCreated => Project?.UserManager.GetUserByID(UserCreatedID) ?? User.NullElement;

        public User UserModified => Project?.UserManager.GetUserByID(UserModifiedID) ?? User.NullElement;

        /// <summary>
        /// The manager that loaded or created this object; null for an object loaded without one.
        /// </summary>
        public DBObjectsManagerBase OwningManager { get; set; }

        /// <summary>
        /// The project of the owning manager, else the host's current project.
        /// </summary>
        public Project Project => OwningManager?.Project ?? Host.Current?.CurrentProject;

        /// <summary>
        /// Names the object among all objects of the project, by its table and ID.
        /// </summary>
        public string Hash => BusinessLogic.Attributes.AttributeManager.GetObjectHash(this);

        /// <summary>
        /// The settings of this object, for those that are an IDynamicSettingsProvider.
        /// </summary>
        public PersistentDynamicSettings DynamicSettings => new PersistentDynamicSettings(Project, TableName, ID);

        public IDynamicSettingsProvider RootSettingsProvider => Project;

        /// <summary>
        /// Free for the user interface to keep something with the object; not stored.
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// The folder of the images in the object's HTML texts, one per object under the
        /// project's attachments folder; the texts name the images by file name alone.
        /// </summary>
        public ZlpDirectoryInfo HtmlEditorInlineImagesFolderPath =>
            Project.AttachmentsBaseFolderPath.CombineDirectory("InlineImages", TableName, ID.ToString(CultureInfo.InvariantCulture));

        public abstract string TableName { get; }

        /// <summary>
        /// What a lock on the object names it by: its table.
        /// </summary>
        public string Type => TableName;

        public abstract string ShortTableName { get; }

        public abstract string UserReadableObjectType { get; }

        /// <summary>
        /// The URL under which the program's web server (whose folder URLs start with baseUrl)
        /// serves the object's image folder; where no server runs, the folder's file URL.
        /// </summary>
        public string GetHtmlEditorInlineImagesFolderUrl(string baseUrl)
        {
            var folderPath = HtmlEditorInlineImagesFolderPath.FullName;
            var converter = Host.Current?.InlineImageUrlConverter;
            return converter != null ? converter.MapPath(folderPath) : new Uri(folderPath).AbsoluteUri;
        }

        public bool IsEmpty => IsNullOrEmpty(this);

        public static bool IsNullOrEmpty(DBObjectBase obj)
        {
            return obj == null || obj.ID <= 0;
        }

        /// <summary>
        /// Prefixes the object's Title, or else its Name, with "Copy of"; an object already stored
        /// is stored with it.
        /// </summary>
        public static void MakeCopyOfTitle(DBObjectBase obj)
        {
            var property = obj.GetType().GetProperty("Title") ?? obj.GetType().GetProperty("Name");
            if (property != null && property.CanWrite && property.PropertyType == typeof(string))
            {
                property.SetValue(obj, string.Format(Resources.DBObjectBase_MakeCopyOfTitle, property.GetValue(obj)));
                if (!IsNullOrEmpty(obj))
                {
                    obj.Store();
                }
            }
        }

        /// <summary>
        /// One past the highest [OrderPosition] in the table of the given type, in the current
        /// project, so that a new item goes last.
        /// </summary>
        public static int GetOrderPositionForNewItem(Type type)
        {
            var tableName = ((DBObjectBase)Activator.CreateInstance(type)).TableName;
            var value = Host.Current.CurrentProject.DataQuerier.ExecuteValue(
                string.Format("SELECT MAX([OrderPosition]) FROM [{0}]", tableName), null);
            return DBHelper.ReadField(value, 0) + 1;
        }

        public virtual void Load(DataRow row)
        {
            _id = DBHelper.ReadField(row["ID"], 0);
            DateCreated = DBHelper.ReadField(row["DateCreated"], DateTime.MinValue);
            DateModified = DBHelper.ReadField(row["DateModified"], DateTime.MinValue);
            if (row.Table.Columns.Contains("UserCreatedID"))
            {
                UserCreatedID = DBHelper.ReadField(row["UserCreatedID"], 0);
                UserModifiedID = DBHelper.ReadField(row["UserModifiedID"], 0);
            }
        }

        /// <summary>
        /// Writes the object's row through an updater: the row is read by ID (or added when the
        /// object is new), filled by Store(DataRow) and then by the optional step, and written back;
        /// a new row's ID comes back to the object.
        /// </summary>
        protected void StoreRow(Action<DataRow> afterFill = null)
        {
            var querier = Project.DataQuerier;
            using (var updater = querier.CreateUpdater())
            {
                updater.Open(new DataCacheInformation(TableName), string.Format("SELECT * FROM [{0}] WHERE [ID]=@ID", TableName),
                    querier.CreateParameterCollection(querier.CreateParameter("@ID", ID)));
                var row = updater.CheckGetOrAddNewRow();
                Store(row);
                afterFill?.Invoke(row);
                updater.Update(ref _id, TableName);
            }
        }

        /// <summary>
        /// Called by a derived Store() after its row is written: objects of this table kept in the
        /// project's caches are dropped.
        /// </summary>
        public virtual void Store()
        {
            Project?.ApplicationCacheManager.Invalidate(TableName);
        }

        protected virtual void Store(DataRow row)
        {
            if (row["DateCreated"] is DBNull)
            {
                DateCreated = DateTime.Now;
                row["DateCreated"] = DBHelper.WriteField(DateCreated);
            }

            if (row.Table.Columns.Contains("UserModifiedID"))
            {
                UserModifiedID = Project?.Settings?.CurrentUser?.ID ?? 0;
                if (row["UserCreatedID"] is DBNull)
                {
                    UserCreatedID = UserModifiedID;
                    row["UserCreatedID"] = DBHelper.WriteField(UserCreatedID);
                }

                row["UserModifiedID"] = DBHelper.WriteField(UserModifiedID);
            }
        }

        public void StoreIfEmpty()
        {
            if (IsNullOrEmpty(this))
            {
                Store();
            }
        }

        /// <summary>
        /// Reads the object's row again, dropping unstored changes; a deleted row leaves it empty.
        /// </summary>
        public void Reload()
        {
            if (!IsNullOrEmpty(this))
            {
                var querier = Project.DataQuerier;
                Load(querier.ExecuteRow(
                    string.Format("SELECT * FROM [{0}] WHERE [ID]=@ID", TableName),
                    querier.CreateParameterCollection(querier.CreateParameter("@ID", ID)),
                    null));
            }
        }

        /// <summary>
        /// Reloads the object when its stored row was changed after it was read, e.g. by another
        /// user of the project.
        /// </summary>
        public void CheckReloadIfModified()
        {
            if (!IsNullOrEmpty(this))
            {
                var querier = Project.DataQuerier;
                var stored = DBHelper.ReadField(querier.ExecuteValue(
                    string.Format("SELECT [DateModified] FROM [{0}] WHERE [ID]=@ID", TableName),
                    querier.CreateParameterCollection(querier.CreateParameter("@ID", ID))), DateTime.MinValue);
                if (stored > DateModified)
                {
                    Reload();
                }
            }
        }

        /// <summary>
        /// Names the object across sessions: the same table and ID give the same value.
        /// </summary>
        public Guid UniqueID
        {
            get
            {
                using (var md5 = System.Security.Cryptography.MD5.Create())
                {
                    return new Guid(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(TableName + ":" + ID.ToString(CultureInfo.InvariantCulture))));
                }
            }
        }

        /// <summary>
        /// Makes the object new again, so that Store writes it as a new row (e.g. for a copy).
        /// </summary>
        public void ResetID()
        {
            _id = 0;
        }

        /// <summary>
        /// A class whose deletion takes more than its own row says so here; null when the usual
        /// question will do.
        /// </summary>
        public virtual DeleteQueryInfos GetDeleteQueryInfos()
        {
            return null;
        }

        public virtual void Delete()
        {
            if (!IsNullOrEmpty(this))
            {
                var querier = Project.DataQuerier;
                querier.ExecuteNonQuery(
                    string.Format("DELETE FROM [{0}] WHERE [ID]=@ID", TableName),
                    querier.CreateParameterCollection(querier.CreateParameter("@ID", ID)));
                Project.ApplicationCacheManager.Invalidate(TableName);
                _id = 0;
            }
        }

        /// <summary>
        /// The object's type, ID, and who created and last modified it when.
        /// </summary>
        public virtual List<KeyValuePair<string, string>> GetPropertyGridInformation()
        {
            return new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(Resources.PropertyInformation_Type, UserReadableObjectType),
                new KeyValuePair<string, string>(Resources.PropertyInformation_ID, ID.ToString(CultureInfo.CurrentCulture)),
                new KeyValuePair<string, string>(Resources.PropertyInformation_Created, DateCreated.ToString("g") + " " + UserCreated.NameIntelli),
                new KeyValuePair<string, string>(Resources.PropertyInformation_Modified, DateModified.ToString("g") + " " + UserModified.NameIntelli)
            };
        }
    }
}
