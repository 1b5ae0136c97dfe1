namespace SybeNix.Runtime.Code.BusinessLogic.Base
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Keeps loaded business objects by key, grouped by the table they come from, so that a write
    /// to a table drops what was read from it.
    /// </summary>
    public class ObjectCacheManager
    {
        private readonly object _lock = new object();
        private readonly Dictionary<string, Dictionary<string, object>> _tables =
            new Dictionary<string, Dictionary<string, object>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The kept value for the key, else the one the factory makes (null is not kept).
        /// </summary>
        public T GetOrAdd<T>(string tableName, string key, Func<T> factory)
            where T : class
        {
            lock (_lock)
            {
                if (_tables.TryGetValue(tableName, out var items) && items.TryGetValue(key, out var value))
                {
                    return (T)value;
                }
            }

            var made = factory();
            if (made != null)
            {
                lock (_lock)
                {
                    if (!_tables.TryGetValue(tableName, out var items))
                    {
                        _tables[tableName] = items = new Dictionary<string, object>();
                    }

                    items[key] = made;
                }
            }

            return made;
        }

        public void Invalidate(string tableName)
        {
            lock (_lock)
            {
                _tables.Remove(tableName);
            }
        }

        public void ClearAll()
        {
            lock (_lock)
            {
                _tables.Clear();
            }
        }
    }
}
