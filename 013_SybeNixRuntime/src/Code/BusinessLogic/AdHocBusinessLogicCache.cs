namespace SybeNix.Runtime.Code.BusinessLogic
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Keeps what one operation (a dashboard, a report, a check) has worked out, by key, so that
    /// the same object is not loaded or computed twice while it runs.
    /// </summary>
    public class AdHocBusinessLogicCache
    {
        private readonly Dictionary<string, object> _items = new Dictionary<string, object>();

        public T GetOrAdd<T>(string key, Func<T> factory)
        {
            lock (_items)
            {
                if (_items.TryGetValue(key, out var value))
                {
                    return (T)value;
                }
            }

            var made = factory();
            lock (_items)
            {
                _items[key] = made;
            }

            return made;
        }

        public void Clear()
        {
            lock (_items)
            {
                _items.Clear();
            }
        }
    }
}
