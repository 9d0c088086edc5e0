/*
 * Until the object is attached, looks up an object tagged Player each frame and parents this
 * transform to it at relativePosition in the player's local space. A destroyed player reads as
 * null, which makes the search run again.
 */
using UnityEngine;

public class AttachToPlayer : MonoBehaviour
{
    public Vector3 relativePosition; // 设置挂载物体的相对位置
    private GameObject player; // 引用角色生成物
    private bool isAttached; // 标记物体是否已经挂载

    void Update()
    {
        if (!isAttached || player == null)
        {
            // 如果没有挂载物体，或者挂载的物体不存在（例如角色死亡）
            player = GameObject.FindGameObjectWithTag("Player"); // 使用标签「Player」来识别角色
            if (player != null)
            {
                transform.SetParent(player.transform); // 挂载物体
                transform.localPosition = relativePosition; // 设置相对位置
                isAttached = true;
            }
        }
        else if (player == null)
        {
            // 如果挂载的物体被销毁，标记为未挂载
            isAttached = false;
        }
    }
}
