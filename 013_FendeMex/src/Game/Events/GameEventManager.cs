using System.Collections.Generic;

namespace FendeMex
{
    /// <summary>
    /// The events the old swipe mode's parts send each other.
    /// </summary>
    enum GameEvents : uint
    {
        ROW_EVENT_START,
        SWIPING_BEAT_RESET,
        SWIPING_BEAT_SWEEP_FORWARD,
        SWIPING_BEAT_SWEEP_BACKWARD,
        START_ROWPARTICLE_TIMER,
    }
}

namespace FendeMex.Game.Events
{
    /// <summary>
    /// Events of the sea battle's own life, numbered after GameEvents.
    /// </summary>
    enum GameEventList : uint
    {
        GameIsLoading = 1000,
    }

    /// <summary>
    /// The sea battle's event bus. A triggered event is queued and handed to its subscribers on
    /// the next Update, in the order the events came; Init forgets every subscriber and event of
    /// the last battle.
    /// </summary>
    static class GameEventManager
    {
        static Dictionary<uint, List<GAMEEVENT_CALLBACK>> subscribers = new Dictionary<uint, List<GAMEEVENT_CALLBACK>>();
        static List<KeyValuePair<uint, object[]>> queue = new List<KeyValuePair<uint, object[]>>();

        internal static void Init()
        {
            subscribers.Clear();
            queue.Clear();
        }

        internal static void Subscribe(uint evt, GAMEEVENT_CALLBACK callback)
        {
            if (!subscribers.ContainsKey(evt))
                subscribers[evt] = new List<GAMEEVENT_CALLBACK>();
            subscribers[evt].Add(callback);
        }

        internal static void TriggerEvent(uint evt, object[] parameters)
        {
            queue.Add(new KeyValuePair<uint, object[]>(evt, parameters));
        }

        internal static void TriggerEvent(GameEventList evt)
        {
            TriggerEvent((uint)evt, null);
        }

        internal static void Update()
        {
            List<KeyValuePair<uint, object[]>> events = queue;
            queue = new List<KeyValuePair<uint, object[]>>();
            foreach (KeyValuePair<uint, object[]> e in events)
            {
                if (subscribers.TryGetValue(e.Key, out List<GAMEEVENT_CALLBACK> list))
                {
                    foreach (GAMEEVENT_CALLBACK callback in list.ToArray())
                        callback(e.Key, e.Value);
                }
            }
        }
    }
}
