/*
 * Locks are rows in the Locks table keyed by object type and ID, and each row records the user,
 * the machine and the session GUID of this manager. Within this manager, _held counts how often
 * each "Type#ID" key was taken: only the first lock inserts a row, and only the last release
 * deletes it. Lock(object[]) takes its keys one at a time through TryAcquire, which first deletes
 * rows whose DateModified is older than StaleLockTimeout. ProcessKeepAlive has to run more often
 * than that timeout so that the rows of this session keep looking alive. Release is called with
 * the keys kept in a LockGuard.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Locking
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessObjects.Base;
    using SybeNix.Runtime.Code.BusinessObjects.Locking;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// Locks objects in the project's database while they are edited, so that another user (or
    /// another program session) cannot edit them at the same time. Locks of this session are
    /// counted, so an object may be locked again by nested edits. A session marks its locks
    /// alive every KeepAliveInterval; locks not marked for StaleLockTimeout are left over from a
    /// session that ended and are taken over.
    /// </summary>
    public class LockManager
    {
        private readonly Project _project;
        /// <summary>
        /// Nesting counts per key, for example "TestCases#42" → 2 after two locks. Every access
        /// holds the lock on this dictionary.
        /// </summary>
        private readonly Dictionary<string, int> _held = new Dictionary<string, int>();
        /// <summary>
        /// Identifies this instance's rows. Keep-alive and release only touch rows with this ID.
        /// </summary>
        private readonly Guid _sessionID = Guid.NewGuid();

        public LockManager(Project project)
        {
            _project = project;
        }

        public bool IsKeepAliveActive { get; set; }

        public TimeSpan KeepAliveInterval { get; set; } = TimeSpan.FromSeconds(30);

        /// <summary>
        /// Four keep-alive intervals: with the default of 30 s, a row that has not been refreshed
        /// for 2 minutes counts as stale, so a few missed keep-alives are tolerated.
        /// </summary>
        public TimeSpan StaleLockTimeout => TimeSpan.FromTicks(KeepAliveInterval.Ticks * 4);

        /// <summary>
        /// The type name objects of the item's kind are locked and granted permissions under.
        /// </summary>
        public static string GetTypeName(object item)
        {
            // ILockable.Type is used first, then the table name, then the CLR type name. A null
            // item throws on GetType.
            return (item as ILockable)?.Type ?? (item as DBObjectBase)?.TableName ?? item.GetType().Name;
        }

        /// <summary>
        /// Locks the object; throws when another user holds it.
        /// </summary>
        public LockGuard Lock(object item)
        {
            return Lock(item, true);
        }

        public LockGuard Lock(object item, bool throwIfLocked)
        {
            return Lock(new[] { item }, throwIfLocked);
        }

        public LockGuard Lock(ILockable[] items)
        {
            return Lock(items.Cast<object>().ToArray(), true);
        }

        /// <summary>
        /// Locks all the objects or none of them.
        /// </summary>
        public LockGuard Lock(object[] items, bool throwIfLocked)
        {
            // The keys taken so far in this call, so they can be given back if a later item fails.
            var taken = new List<string>();
            foreach (var item in items)
            {
                var key = GetKey(item);
                var error = TryAcquire(key, item);
                if (error != null)
                {
                    // On the first failure, the keys already taken are unlocked through a guard,
                    // so the call leaves nothing locked.
                    new LockGuard(this, taken.ToArray(), null).Unlock();
                    if (throwIfLocked)
                    {
                        throw new ApplicationException(error);
                    }

                    // Without throwing, the caller gets a guard with no keys and the error text.
                    return new LockGuard(this, new string[0], error);
                }

                taken.Add(key);
            }

            return new LockGuard(this, taken.ToArray(), null);
        }

        /// <summary>
        /// Marks this session's locks as alive.
        /// </summary>
        public void ProcessKeepAlive()
        {
            // Does nothing until IsKeepAliveActive is set. It refreshes DateModified on every row
            // of this session in one statement.
            if (IsKeepAliveActive)
            {
                var querier = _project.DataQuerier;
                querier.ExecuteNonQuery("UPDATE [Locks] SET [DateModified]=@Now WHERE [SessionID]=@Session",
                    querier.CreateParameterCollection(querier.CreateParameter("@Now", DateTime.Now), querier.CreateParameter("@Session", _sessionID.ToString())));
            }
        }

        internal int Release(string key)
        {
            lock (_held)
            {
                // Releasing a key that this manager does not hold returns 0 and does not touch the
                // database.
                if (!_held.TryGetValue(key, out var count))
                {
                    return 0;
                }

                // The count goes down first. For example, with a count of 2 the count becomes 1,
                // the row stays and 1 is returned. Only when it reaches 0 is the row deleted.
                if (--count > 0)
                {
                    _held[key] = count;
                    return count;
                }

                _held.Remove(key);
                var parts = key.Split('#');
                // The key is split back into type and ID. The DELETE is limited to this session's
                // row, so it never removes another user's lock.
                Execute("DELETE FROM [Locks] WHERE [ObjectType]=@Type AND [ObjectID]=@ID AND [SessionID]=@Session", parts[0], int.Parse(parts[1], CultureInfo.InvariantCulture));
                return 0;
            }
        }

        private string TryAcquire(string key, object item)
        {
            lock (_held)
            {
                // A key this manager already holds is counted up without any database access, so
                // nested edits never block each other.
                if (_held.TryGetValue(key, out var count))
                {
                    _held[key] = count + 1;
                    return null;
                }

                var parts = key.Split('#');
                var id = int.Parse(parts[1], CultureInfo.InvariantCulture);
                var querier = _project.DataQuerier;
                // Rows of this object that are older than the timeout are deleted first, so a lock
                // left over from an ended session does not block.
                querier.ExecuteNonQuery("DELETE FROM [Locks] WHERE [ObjectType]=@Type AND [ObjectID]=@ID AND [DateModified]<@Stale",
                    querier.CreateParameterCollection(querier.CreateParameter("@Type", parts[0]), querier.CreateParameter("@ID", id),
                        querier.CreateParameter("@Stale", DateTime.Now - StaleLockTimeout)));
                // Any row that is still there, whatever its session, makes the object locked by
                // someone else.
                var other = DBObjectsManagerBase.LoadArrayFromTable<ObjectLock>(null, querier.ExecuteTable(
                    "SELECT * FROM [Locks] WHERE [ObjectType]=@Type AND [ObjectID]=@ID",
                    querier.CreateParameterCollection(querier.CreateParameter("@Type", parts[0]), querier.CreateParameter("@ID", id)))).FirstOrDefault();
                if (other != null)
                {
                    // The message names the item, the user, the machine and the time of the
                    // blocking lock.
                    return string.Format(Resources.LockManager_Lock_LockedByOther, item, other.UserSamName, other.MachineName, other.DateCreated);
                }

                // Both dates start at the current time, so a new row only becomes stale after a
                // full timeout.
                Execute("INSERT INTO [Locks] ([DateCreated], [DateModified], [ObjectType], [ObjectID], [UserSamName], [MachineName], [SessionID]) " +
                        "VALUES (@Now, @Now, @Type, @ID, @User, @Machine, @Session)", parts[0], id);
                // The count is set only after the row is inserted, so a failing insert leaves the
                // key untaken.
                _held[key] = 1;
                return null;
            }
        }

        private void Execute(string sql, string type, int id)
        {
            var querier = _project.DataQuerier;
            querier.ExecuteNonQuery(sql, querier.CreateParameterCollection(
                querier.CreateParameter("@Now", DateTime.Now),
                querier.CreateParameter("@Type", type),
                querier.CreateParameter("@ID", id),
                querier.CreateParameter("@User", _project.Settings.CurrentUserSamName ?? Environment.UserName),
                querier.CreateParameter("@Machine", Environment.MachineName),
                querier.CreateParameter("@Session", _sessionID.ToString())));
        }

        private static string GetKey(object item)
        {
            // Objects with no ILockable or DBObjectBase ID get ID 0, so all such objects of one
            // type share the key "Type#0".
            var id = (item as ILockable)?.ID ?? (item as DBObjectBase)?.ID ?? 0;
            return GetTypeName(item) + "#" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
