namespace SybeNix.Runtime.Code.BusinessLogic.Projects
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The handlers of one project event, added and removed by the project's users, raised in the
    /// order they were added.
    /// </summary>
    public class ProjectEventHandlers<TArgs>
        where TArgs : EventArgs
    {
        private readonly List<EventHandler<TArgs>> _handlers = new List<EventHandler<TArgs>>();

        public bool HasHandlers => _handlers.Count > 0;

        public void Add(EventHandler<TArgs> handler)
        {
            _handlers.Add(handler);
        }

        public void Remove(EventHandler<TArgs> handler)
        {
            _handlers.Remove(handler);
        }

        public void Raise(object sender, TArgs args)
        {
            foreach (var handler in _handlers.ToArray())
            {
                handler(sender, args);
            }
        }
    }
}
