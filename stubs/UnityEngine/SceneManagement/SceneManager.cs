// Stand-in for Unity's UnityEngine.SceneManagement.SceneManager. Scenes are not written here: the build's scene
// list is host configuration (SetBuildScenes), and loading one unloads every object not kept by DontDestroyOnLoad.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        private static readonly List<string> s_BuildScenes = new List<string>();

        static SceneManager()
        {
            Host.Resetting += () =>
            {
                s_BuildScenes.Clear();
                sceneLoaded = null;
            };
        }

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        // Host: the build's scene paths in build-index order, e.g. "Assets/Scenes/Race.unity".
        public static void SetBuildScenes(params string[] paths)
        {
            s_BuildScenes.Clear();
            s_BuildScenes.AddRange(paths);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= s_BuildScenes.Count)
            {
                Debug.LogError("Scene with build index: " + sceneBuildIndex + " couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            Host.UnloadScene();
            sceneLoaded?.Invoke(new Scene(sceneBuildIndex), LoadSceneMode.Single);
        }

        internal static string GetScenePath(int buildIndex)
        {
            return buildIndex >= 0 && buildIndex < s_BuildScenes.Count ? s_BuildScenes[buildIndex] : "";
        }
    }
}
