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

        public static void Trigger(MMCameraEventTypes eventType, Character targetCharacter)
        {
            MMEventManager.TriggerEvent(new MMCameraEvent { EventType = eventType, TargetCharacter = targetCharacter });
        }
    }
}
