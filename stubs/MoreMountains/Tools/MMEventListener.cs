// Stand-in for MoreMountains Tools' MoreMountains.Tools.MMEventListener<T>.
namespace MoreMountains.Tools
{
    /// <summary>
    /// A receiver of the events of one type sent through MMEventManager.
    /// </summary>
    public interface MMEventListener<T>
    {
        void OnMMEvent(T eventType);
    }
}
