/*
 * Persists across scene loads, opens build scene 1 at start, and draws one button per demo scene,
 * loading build indices 1 through scenesCount, each labelled by its scene file name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainDemoManager : MonoBehaviour
{
	public int scenesCount = 1;

	void Start()
	{
        // DontDestroyOnLoad keeps this object and its OnGUI menu alive after the scene load that
        // follows.
        DontDestroyOnLoad(this.gameObject);
        SceneManager.LoadScene(1);
        return;
    }

	void OnGUI()
	{
		GUIStyle buttonNormal = new GUIStyle(GUI.skin.button);
		int fontSize = Screen.height / 25;
		buttonNormal.fontSize = fontSize;
		buttonNormal.alignment = TextAnchor.UpperLeft;
		float height = Screen.height / 15;
		for (int i = 0; i < scenesCount; i++)
		{
			// Buttons are one fifteenth of the screen height tall and spaced 10 percent apart.
			if (GUI.Button(new Rect(10, i*(height*1.1f) + 10, height*10, height), NameFromIndex(i + 1), buttonNormal))
			{
				SceneManager.LoadScene(i + 1);
			}
		}
	}

	static string NameFromIndex(int BuildIndex)
	{
		string path = SceneUtility.GetScenePathByBuildIndex(BuildIndex);
		int slash = path.LastIndexOf('/');
		string name = path.Substring(slash + 1);
		int dot = name.LastIndexOf('.');
		// For example, "Assets/Scenes/Race.unity" gives "Race".
		return name.Substring(0, dot);
	}
}
