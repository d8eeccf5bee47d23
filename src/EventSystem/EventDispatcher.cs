/*
 * A single process-wide event bus: listeners register against an event-type string, and
 * DispatchEvent calls the ones registered for the event's EventType, in the order they were added.
 */
using System;
using System.Collections.Generic;

namespace EventSystem
{
    public interface IEvent
    {
        string EventType { get; }
    }

    public class EventBase : IEvent
    {
        public EventBase(string eventType)
        {
            EventType = eventType;
        }

        public string EventType { get; private set; }
    }

    public class EventDispatcher
    {
        public static EventDispatcher Instance { get; } = new EventDispatcher();

        /// <summary>
        /// Holds one list per event type, created on first registration; adding the same listener
        /// twice makes it run twice.
        /// </summary>
        private readonly Dictionary<string, List<Action<IEvent>>> mListeners = new Dictionary<string, List<Action<IEvent>>>();

        public void AddEventListener(string eventType, Action<IEvent> listener)
        {
            List<Action<IEvent>> listeners;
            if (!mListeners.TryGetValue(eventType, out listeners))
            {
                listeners = new List<Action<IEvent>>();
                mListeners.Add(eventType, listeners);
            }
            listeners.Add(listener);
        }

        public void RemoveEventListener(string eventType, Action<IEvent> listener)
        {
            List<Action<IEvent>> listeners;
            // List.Remove drops only the first equal delegate, so a lambda can be removed only
            // through the same delegate instance that was added.
            if (mListeners.TryGetValue(eventType, out listeners))
                listeners.Remove(listener);
        }

        /// <summary>Calls the listeners of the event's type in order, over a copy, so they may add or remove listeners.</summary>
        public void DispatchEvent(IEvent ievent)
        {
            List<Action<IEvent>> listeners;
            // An event type with no listeners is ignored.
            if (!mListeners.TryGetValue(ievent.EventType, out listeners))
                return;
            // The copy is taken first, so a listener added during this dispatch waits for the next
            // one, and a listener removed during it still runs this time.
            foreach (Action<IEvent> listener in listeners.ToArray())
                listener(ievent);
        }
    }
}
