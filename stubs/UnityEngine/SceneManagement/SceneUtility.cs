// Stand-in for Unity's UnityEngine.SceneManagement.SceneUtility.
namespace UnityEngine.SceneManagement
{
    public static class SceneUtility
    {
        // The path of the build's scene at that index, or "" when there is none.
        public static string GetScenePathByBuildIndex(int buildIndex)
        {
            return SceneManager.GetScenePath(buildIndex);
        }
    }
}
