/*
 * Holds one multicast event of EventData callbacks; adding a handler twice makes it run twice per
 * dispatch, and each removal takes off one copy.
 */
using UnityEngine;

public class GameEventDispatcher
{
    public delegate void EventHandler(EventData data);
    public event EventHandler eventHandle;

    public void dispatchEvent(EventData data)
    {
        if (eventHandle != null) {
            eventHandle(data);
        }
    }

    public void removeListener(EventHandler removeHandle)
    {
        if (eventHandle != null) {
            eventHandle -= removeHandle;
        }
    }

    public void addListener(EventHandler addHandle)
    {
        eventHandle += addHandle;
    }

}
