/*
 * Moves listed objects that stay in this 2D trigger to teleportPosition. With checkLayer set, an
 * object on a layer in enemyLayer is scheduled at once; otherwise it is scheduled once its total
 * stay time reaches contactTime. A scheduled teleport waits delayTime, fires onTeleport, then
 * moves the object. The per-object isTeleporting flag stops further stay callbacks from scheduling
 * a second teleport meanwhile.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class TeleportScript : MonoBehaviour
{
    public List<GameObject> targets = new List<GameObject>(); // 存储目标物体的List
    public GameObject teleportPosition; // 传送位置的游戏对象
    public float contactTime; // 接触时间，超过这个时间才会传送
    public float delayTime=1f; // 延迟时间

    public LayerMask enemyLayer; // 需要传送的目标的layer
    public bool checkLayer; // 判断是否需要检查目标的layer
    public TeleportEvent onTeleport; // 传送时触发的事件

    // 存储每个目标物体的接触时间
    private Dictionary<GameObject, float> contactTimes = new Dictionary<GameObject, float>();

    // 存储每个目标物体的传送状态
    private Dictionary<GameObject, bool> isTeleporting = new Dictionary<GameObject, bool>();

    void OnTriggerStay2D(Collider2D other) // 当有物体停留在触发器范围内时
    {
        if (targets.Contains(other.gameObject)) // 如果该物体在目标列表中
        {
            if (!isTeleporting.ContainsKey(other.gameObject))
            {
                isTeleporting.Add(other.gameObject, false);
                contactTimes.Add(other.gameObject, 0f);
            }

            if (!isTeleporting[other.gameObject])
            {
                if (checkLayer) // 如果需要检查目标的layer
                {
                    // Example: an object on layer 8 gives 1 << 8 = 256, and that bit must be set
                    // in enemyLayer.
                    if ((enemyLayer.value & (1 << other.gameObject.layer)) != 0) // 如果该物体的layer是传送目标的layer
                    {
                        StartCoroutine(DelayedTeleport(other.gameObject)); // 延迟后传送
                    }
                }
                else
                {
                    contactTimes[other.gameObject] += Time.deltaTime; // 累加该物体的接触时间
                    if ((contactTime == 0) || (contactTimes[other.gameObject] >= contactTime)) // 如果接触时间大于等于设定的接触时间
                    {
                        StartCoroutine(DelayedTeleport(other.gameObject)); // 延迟后传送
                    }
                }
            }
        }
    }
    IEnumerator DelayedTeleport(GameObject target)
    {
        isTeleporting[target] = true;
        yield return new WaitForSeconds(delayTime); // 等待延迟时间
        // The layer is tested again after the delay, so an object whose layer changed meanwhile is
        // not moved. An object that has left the trigger is still moved.
        if (!checkLayer || ((enemyLayer.value & (1 << target.layer)) != 0)) // 如果不需要检查layer，或者该物体的layer是传送目标的layer
        {
            // onTeleport fires before the move, so listeners see the object at its old position.
            onTeleport.Invoke(target);
            target.transform.position = teleportPosition.transform.position; // 将该物体传送到传送位置
        }
        isTeleporting[target] = false;
        contactTimes[target] = 0f; // 传送后，该物体的接触时间重新计算
    }

    [System.Serializable]
    public class TeleportEvent : UnityEvent<GameObject>
    {
    }
}
