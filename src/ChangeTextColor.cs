/*
 * Each frame, copies the normal color of the Button on this object or its nearest parent onto the
 * TextMeshProUGUI found in Start.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ChangeTextColor : MonoBehaviour
{
    public TextMeshProUGUI textMeshPro; // 对TextMeshPro组件的引用

    void Start()
    {
        // 获取挂载物体上的TextMeshPro组件
        textMeshPro = GetComponent<TextMeshProUGUI>();
    }

    void Update()
    {
        // 修改TextMeshPro的颜色
        textMeshPro.color = GetComponentInParent<Button>().colors.normalColor;
    }
}
