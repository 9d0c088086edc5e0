// Stand-in for TopDown Engine's MoreMountains.TopDownEngine.MMCameraEvent and MMCameraEventTypes.
using MoreMountains.Tools;

namespace MoreMountains.TopDownEngine
{
    public enum MMCameraEventTypes { SetTargetCharacter }

    /// <summary>
    /// Sent through the event bus when the camera is told something, e.g. the character to follow.
    /// </summary>
    public struct MMCameraEvent
    {
        public MMCameraEventTypes EventType;
        public Character TargetCharacter;

        public MMCameraEvent(MMCameraEventTypes eventType, Character targetCharacter = null)
        {
            EventType = eventType;
            TargetCharacter = targetCharacter;
        }

        public static void Trigger(MMCameraEventTypes eventType, Character targetCharacter = null)
        {
            MMEventManager.TriggerEvent(new MMCameraEvent(eventType, targetCharacter));
        }
    }
}
