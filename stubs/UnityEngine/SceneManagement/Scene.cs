// Stand-in for Unity's UnityEngine.SceneManagement.Scene and LoadSceneMode.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(int buildIndex, string path)
        {
            this.buildIndex = buildIndex;
            this.path = path;
        }

        public int buildIndex { get; }

        public string path { get; }

        // The file name without folder and extension.
        public string name => System.IO.Path.GetFileNameWithoutExtension(path ?? "");
    }

    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1
    }
}
