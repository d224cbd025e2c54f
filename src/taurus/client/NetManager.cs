using System;
using System.Collections.Generic;

namespace taurus.client
{
    /// <summary>
    /// Holds the open connections and the events that their network threads queue for the main thread;
    /// both add methods are safe to call from a network thread.
    /// </summary>
    public static class NetManager
    {
        private static readonly object _lock = new object();
        private static readonly List<IDisposable> _connections = new List<IDisposable>();
        private static readonly Queue<Action> _events = new Queue<Action>();

        public static void addConnection(IDisposable connection)
        {
            lock (_lock) _connections.Add(connection);
        }

        public static void addEvent(Action evt)
        {
            lock (_lock) _events.Enqueue(evt);
        }

        public static void processEvents()
        {
            Action[] events;
            lock (_lock)
            {
                events = _events.ToArray();
                _events.Clear();
            }
            foreach (Action evt in events) evt();
        }

        /// <summary>
        /// Closes every connection held and drops the events left queued.
        /// </summary>
        public static void killAllConnection()
        {
            lock (_lock)
            {
                foreach (IDisposable connection in _connections) connection.Dispose();
                _connections.Clear();
                _events.Clear();
            }
        }
    }
}
