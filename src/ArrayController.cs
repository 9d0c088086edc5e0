/*
 * Every frame, sets each object in the array to the opposite of singleObject's own active state,
 * so the group's state is reapplied on every Update.
 */
using UnityEngine;

public class ArrayController : MonoBehaviour
{
    public GameObject singleObject; // 单个物体
    public GameObject[] multipleObjects; // 多个物体数组

    void Update()
    {
        if (singleObject.activeSelf)
        {
            // 当单个物体存在时，隐藏数组中的物体
            foreach (GameObject obj in multipleObjects)
            {
                obj.SetActive(false);
            }
        }
        else
        {
            // 当单个物体不存在时，显示数组中的物体
            foreach (GameObject obj in multipleObjects)
            {
                obj.SetActive(true);
            }
        }
    }
}
