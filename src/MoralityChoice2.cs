/*
 * Chooses between two events by a release ratio. It prefers the scene's Peaceandlove counts and
 * falls back to one minus the MoralitySystem kill ratio. event1 fires above 0.75 and event2
 * otherwise. If neither source is found, an error is logged and no event fires. Every step is
 * written to the log for tracing.
 */
using UnityEngine;
using UnityEngine.Events;

public class MoralityChoice2 : MonoBehaviour
{
    public UnityEvent event1;
    public UnityEvent event2;

    public void Judge()
    {
        Debug.Log("=== MoralityChoice2 开始判断 ===");
        
        float moralityValue = 0f;
        bool usedMoralitySystem = false;

        // 尝试从Peaceandlove获取数据
        Peaceandlove peaceandlove = FindObjectOfType<Peaceandlove>();
        // totalPeople > 0 guards the division. A Peaceandlove with zero people falls through to
        // MoralitySystem. Example: 7 released of 8 gives 0.875, which fires event1.
        if (peaceandlove != null && peaceandlove.totalPeople > 0)
        {
            moralityValue = (float)peaceandlove.releaseCount / peaceandlove.totalPeople;
            Debug.Log($"使用Peaceandlove数据:");
            Debug.Log($"- 总人数: {peaceandlove.totalPeople}");
            Debug.Log($"- 释放人数: {peaceandlove.releaseCount}");
            Debug.Log($"- 计算比例: {moralityValue:F2}");
        }
        else
        {
            Debug.Log("Peaceandlove未找到或数据无效，尝试使用MoralitySystem");
            
            // 尝试从MoralitySystem获取数据
            MoralitySystem moralitySystem = FindObjectOfType<MoralitySystem>();
            if (moralitySystem != null)
            {
                // 使用 1 - morality 的逻辑，因为MoralitySystem的morality是击杀率
                moralityValue = 1f - moralitySystem.morality;
                usedMoralitySystem = true;
                Debug.Log($"使用MoralitySystem数据:");
                Debug.Log($"- 总计数: {moralitySystem.currentTotalCount}");
                Debug.Log($"- 击杀计数: {moralitySystem.currentKillCount}");
                Debug.Log($"- 道德值: {moralitySystem.morality:F2}");
                Debug.Log($"- 计算比例: {moralityValue:F2}");
            }
            else
            {
                Debug.LogError("MoralityChoice2: 既找不到有效的Peaceandlove对象，也找不到有效的MoralitySystem对象！");
                Debug.Log("=== MoralityChoice2 判断结束（失败）===");
                return;
            }
        }

        // 判断并触发相应事件
        if (moralityValue > 0.75f)
        {
            if (event1 != null)
            {
                event1.Invoke();
                Debug.Log($"触发 event1 (使用{(usedMoralitySystem ? "MoralitySystem" : "Peaceandlove")}数据)");
            }
            else
            {
                Debug.LogWarning("event1 未设置任何监听器");
            }
        }
        else
        {
            if (event2 != null)
            {
                event2.Invoke();
                Debug.Log($"触发 event2 (使用{(usedMoralitySystem ? "MoralitySystem" : "Peaceandlove")}数据)");
            }
            else
            {
                Debug.LogWarning("event2 未设置任何监听器");
            }
        }

        Debug.Log("=== MoralityChoice2 判断结束 ===");
    }
}
