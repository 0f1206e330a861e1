using UnityEngine.Events;
using System.Collections.Generic;

/// <summary>
/// Keeps the handlers of each ValvorioEvent. A trigger calls the handlers registered when it
/// fires, so a handler that adds or removes others changes only later triggers.
/// </summary>
public static class EventManager {

    private static Dictionary<ValvorioEvent, UnityAction> eventDictionary = new Dictionary<ValvorioEvent, UnityAction>();

    public static void StartListening(ValvorioEvent _event, UnityAction _listener) {
        UnityAction handlers;
        eventDictionary.TryGetValue(_event, out handlers);
        eventDictionary[_event] = handlers + _listener;
    }

    public static void StopListening(ValvorioEvent _event, UnityAction _listener) {
        UnityAction handlers;
        if(eventDictionary.TryGetValue(_event, out handlers)) {
            eventDictionary[_event] = handlers - _listener;
        }
    }

    public static void TriggerEvent(ValvorioEvent _event) {
        UnityAction handlers;
        if(eventDictionary.TryGetValue(_event, out handlers) && handlers != null) {
            handlers();
        }
    }
}
