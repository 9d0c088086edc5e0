/*
 * Saves and restores the MoralitySystem counters and the Dialogue System playerName variable for
 * the PixelCrushers save system. It also mirrors the serialized data under one PlayerPrefs key.
 * RecordData reads the scene's MoralitySystem and the Lua variable, writes PlayerPrefs and returns
 * the same string. ApplyData reverses this, setting the name through GlobalData and then into Lua.
 * SaveData, LoadData and ResetData run the same round trip directly through PlayerPrefs.
 */
using UnityEngine;
using PixelCrushers;
using UnityEngine.SceneManagement;
using PixelCrushers.DialogueSystem;


public class MoralitySaver : Saver
{
    [System.Serializable]
    public class Data
    {
        public float morality;
        public int currentTotalCount;
        public int currentKillCount;
        public string playerName; // 添加玩家名字字段
    }

    private const string KEY = "moralityData";

    public override string RecordData()
    {
        // Requires a MoralitySystem in the scene, since its fields are read below.
        MoralitySystem moralitySystem = FindObjectOfType<MoralitySystem>();

        Data dataToSave = new Data();
        
        // 从Dialogue System中获取玩家名字
        dataToSave.playerName = PixelCrushers.DialogueSystem.DialogueLua.GetVariable("playerName").asString;

        dataToSave.morality = moralitySystem.morality;
        dataToSave.currentTotalCount = moralitySystem.currentTotalCount;
        dataToSave.currentKillCount = moralitySystem.currentKillCount;

        // Every record also updates the PlayerPrefs key. The value reaches disk only after
        // PlayerPrefs.Save, which SaveData calls.
        PlayerPrefs.SetString(KEY, SaveSystem.Serialize(dataToSave));
        return SaveSystem.Serialize(dataToSave);
    }

    public override void ApplyData(string s)
    {
        // Empty input leaves everything unchanged.
        if (string.IsNullOrEmpty(s))
        {
            return;
        }

        Data savedData = SaveSystem.Deserialize<Data>(s);
        if (savedData == null)
        {
            return;
        }

        MoralitySystem moralitySystem = FindObjectOfType<MoralitySystem>();
        if (moralitySystem == null)
        {
            Debug.LogError("MoralitySystem instance is not found.");
            return;
        }

        // Both lookups run before any field is written, so a failed apply changes nothing.
        if (GlobalData.Instance == null)
        {
            Debug.LogError("GlobalData.Instance is not available.");
            return;
        }

        // 应用保存的数据
        moralitySystem.morality = savedData.morality;
        moralitySystem.currentTotalCount = savedData.currentTotalCount;
        moralitySystem.currentKillCount = savedData.currentKillCount;

        // 设置玩家名字
        GlobalData.Instance.playerName = savedData.playerName;

        // 设置 Lua 对话系统中的玩家名字变量
        DialogueLua.SetVariable("playerName", GlobalData.Instance.playerName);
    }

    public void SaveData()
    {
        RecordData();
        PlayerPrefs.Save();
        Debug.Log("MoralitySaver.SaveData has been executed.");
    }

    public void LoadData()
    {
        // With no saved key, GetString yields an empty string and ApplyData returns without
        // changes.
        string savedData = PlayerPrefs.GetString(KEY);
        ApplyData(savedData);
        Debug.Log("MoralitySaver.LoadData has been executed.");

        // Removing it first keeps a single handler however often this is called.
        SceneManager.sceneLoaded -= OnSceneLoaded;
        SceneManager.sceneLoaded += OnSceneLoaded;
    }

    private void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        Debug.Log("OnSceneLoaded has been executed.");
    }
    public void ResetData()
    {
        // 创建默认数据对象
        Data defaultData = new Data();
        defaultData.morality = 0f;
        defaultData.currentTotalCount = 0;
        defaultData.currentKillCount = 0;
        // Only the stored PlayerPrefs copy is reset. The live MoralitySystem values and the Lua
        // variable stay as they are until the next load.
        defaultData.playerName = "";

        // 将默认数据序列化并保存到 PlayerPrefs
        PlayerPrefs.SetString(KEY, SaveSystem.Serialize(defaultData));
        PlayerPrefs.Save();
    }
}
