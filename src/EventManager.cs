/*
 * Routes named events to callbacks. Each event type string maps to its own GameEventDispatcher,
 * listeners register and unregister per type, and dispatchEvent wraps the payload and its type in
 * an EventData before invoking that type's listeners.
 */
using UnityEngine;
using System.Collections.Generic;

public class EventManager
{
    /// <summary>
    /// Entries are created on first registration and are not removed, even when their last listener
    /// is.
    /// </summary>
    private Dictionary<string, GameEventDispatcher> eventTypeListeners = new Dictionary<string, GameEventDispatcher>();

    public void addEventListener(string type, GameEventDispatcher.EventHandler listenerFunc)
    {
        GameEventDispatcher dispatcher;
        if (eventTypeListeners.ContainsKey(type))
        {
            dispatcher = eventTypeListeners[type];
        }
        else {
            dispatcher = new GameEventDispatcher();
            eventTypeListeners[type] = dispatcher;
        }

        dispatcher.addListener(listenerFunc);
    }

    public void removeEventListener(string type, GameEventDispatcher.EventHandler listenerFunc)
    {
        if (listenerFunc == null) {
            return ;
        }

        if (!eventTypeListeners.ContainsKey(type))
        {
            return;
        }

        GameEventDispatcher dispatcher = eventTypeListeners[type];
        dispatcher.removeListener(listenerFunc);
    }

    public void dispatchEvent(string type,object data)
    {
        if (!eventTypeListeners.ContainsKey(type))
        {
            // An unknown type is ignored, so dispatching before any registration does nothing.
            return ;
        }
        EventData dat = new EventData();
        dat.type = type;
        dat.data = data;
        GameEventDispatcher dispatcher = eventTypeListeners[type];
        dispatcher.dispatchEvent(dat);
    }
}
