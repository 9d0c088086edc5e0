// Stand-in for MoreMountains Tools' MoreMountains.Tools.EventRegister.
namespace MoreMountains.Tools
{
    /// <summary>
    /// Lets a listener register itself with the event bus, as an extension method or statically.
    /// </summary>
    public static class EventRegister
    {
        public static void MMEventStartListening<EventType>(this MMEventListener<EventType> caller) where EventType : struct
        {
            MMEventManager.AddListener<EventType>(caller);
        }

        public static void MMEventStopListening<EventType>(this MMEventListener<EventType> caller) where EventType : struct
        {
            MMEventManager.RemoveListener<EventType>(caller);
        }
    }
}
