/*
 * Holds a serialized layer index, and GetLayerID maps any negative value to -1.
 */
using UnityEngine;

[System.Serializable]
public class LayerEventSetting
{
    // 实际图层ID，从0开始编号
    public int layerID;

    // 获取实际图层ID
    public int GetLayerID()
    {
        if (layerID < 0)
            return -1;
        return layerID;
    }
}
