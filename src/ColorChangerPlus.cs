/*
 * Dye sets the sprite to color2 and schedules Restore by name to set color1 after 1.8 seconds.
 * Each Dye call schedules its own Restore.
 */
using UnityEngine;

public class ColorChangerPlus : MonoBehaviour
{
    public SpriteRenderer chromosome; // 染色体SpriteRenderer组件

    public Color color1; // 第一种颜色
    public Color color2; // 第二种颜色

    public void Dye()
    {
        chromosome.color = color2; // 染色
        Invoke("Restore", 1.8f); // 1.8秒后自动恢复
    }

    public void Restore()
    {
        chromosome.color = color1; // 恢复
    }
}
