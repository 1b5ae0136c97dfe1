/*
 * Each handler is split into its methods, and each is stored as a weak reference to its target
 * (null for static methods) paired with the method. Raise drops dead entries and copies the rest,
 * with strong references to their targets, under the lock. It then calls each method outside the
 * lock with sender and e, so handler methods must take exactly these two parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Ralvenor.VoyagerLibrary.Common
{
    /// <summary>
    /// An event that does not keep its listeners alive: each handler's target is held weakly, and
    /// handlers whose target was collected are dropped when the event is raised.
    /// </summary>
    public class FastSmartWeakEvent<T> where T : Delegate
    {
        private readonly List<KeyValuePair<WeakReference, MethodInfo>> _handlers = new List<KeyValuePair<WeakReference, MethodInfo>>();

        public void Add(T handler)
        {
            lock (_handlers)
            {
                foreach (var d in handler.GetInvocationList())
                    _handlers.Add(new KeyValuePair<WeakReference, MethodInfo>(d.Target == null ? null : new WeakReference(d.Target), d.Method));
            }
        }

        public void Remove(T handler)
        {
            lock (_handlers)
            {
                foreach (var d in handler.GetInvocationList())
                    _handlers.RemoveAll(h => h.Value == d.Method && (h.Key == null ? d.Target == null : h.Key.Target == d.Target));
            }
        }

        public void Raise(object sender, EventArgs e)
        {
            List<KeyValuePair<object, MethodInfo>> alive;
            lock (_handlers)
            {
                _handlers.RemoveAll(h => h.Key != null && !h.Key.IsAlive);
                alive = _handlers.Select(h => new KeyValuePair<object, MethodInfo>(h.Key?.Target, h.Value)).ToList();
            }
            foreach (var handler in alive)
            {
                // A target collected between the two steps above reads as null, and its call is
                // skipped.
                if (handler.Value.IsStatic || handler.Key != null) handler.Value.Invoke(handler.Key, new[] { sender, e });
            }
        }
    }
}
