// Stand-in for Unity's UnityEngine.SceneManagement.Scene and LoadSceneMode.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(int buildIndex)
        {
            this.buildIndex = buildIndex;
        }

        public int buildIndex { get; }
    }

    /// <summary>
    /// Unity's LoadSceneMode also has Additive; this stub defines only Single.
    /// </summary>
    public enum LoadSceneMode
    {
        Single = 0
    }
}
