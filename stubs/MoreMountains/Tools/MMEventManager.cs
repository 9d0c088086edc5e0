// Stand-in for MoreMountains Tools' MoreMountains.Tools.MMEventManager (the event bus).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MoreMountains.Tools
{
    /// <summary>
    /// A static bus: each event type has its listeners, and a triggered event reaches all of them.
    /// The host's reset empties it.
    /// </summary>
    public static class MMEventManager
    {
        private static readonly Dictionary<Type, List<object>> _subscribersList = new Dictionary<Type, List<object>>();

        static MMEventManager()
        {
            Host.Resetting += _subscribersList.Clear;
        }

        public static void AddListener<MMEvent>(MMEventListener<MMEvent> listener) where MMEvent : struct
        {
            if (!_subscribersList.TryGetValue(typeof(MMEvent), out List<object> listeners))
            {
                listeners = new List<object>();
                _subscribersList.Add(typeof(MMEvent), listeners);
            }
            if (!listeners.Contains(listener))
            {
                listeners.Add(listener);
            }
        }

        public static void RemoveListener<MMEvent>(MMEventListener<MMEvent> listener) where MMEvent : struct
        {
            if (_subscribersList.TryGetValue(typeof(MMEvent), out List<object> listeners))
            {
                listeners.Remove(listener);
            }
        }

        /// <summary>
        /// Sends the event to every listener of its type; a listener may stop listening meanwhile.
        /// </summary>
        public static void TriggerEvent<MMEvent>(MMEvent newEvent) where MMEvent : struct
        {
            if (!_subscribersList.TryGetValue(typeof(MMEvent), out List<object> listeners))
            {
                return;
            }
            foreach (object listener in listeners.ToArray())
            {
                ((MMEventListener<MMEvent>)listener).OnMMEvent(newEvent);
            }
        }
    }
}
