/*
 * Pairs up Drinking components whose Insurance1 flag is set. Outside the cooldown, each frame
 * starts a check that runs at the end of the frame. The check queues eligible drunkards in list
 * order, calls Activate2 on them two at a time and remembers each paired one, so later checks skip
 * it. The first pair in a check starts a two-second cooldown along with the cheers particles and
 * sound. Restore forgets every paired drunkard.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class DrunkardDetector : MonoBehaviour
{
    public List<Drinking> Drunkards;
    public GameObject Cup;
    public ParticleSystem CheersEffect; // 引用粒子效果
    public AudioSource CheersSound;     // 引用音频
    private bool isCooldown = false;

    private List<Drinking> deactivatedDrunkards = new List<Drinking>();

    void Update()
    {
        // 检查存储的已取消激活的酒鬼，如果他们重新激活，则从列表中删除
        for (int i = deactivatedDrunkards.Count - 1; i >= 0; i--)
        {
            if (deactivatedDrunkards[i].gameObject.activeInHierarchy && deactivatedDrunkards[i].Insurance1)
            {
                deactivatedDrunkards.RemoveAt(i);
            }
        }

        // 仅当不在冷却期时执行检测
        if (!isCooldown)
        {
            // A new check starts every frame while not in cooldown, so several checks can be
            // running at once.
            StartCoroutine(CheckDrunkards());
        }
    }

    IEnumerator CheckDrunkards()
    {
        yield return new WaitForEndOfFrame();

        Queue<Drinking> insuredDrunkards = new Queue<Drinking>();

        foreach (var drunkard in Drunkards)
        {
            if (drunkard.gameObject.activeInHierarchy && drunkard.Insurance1 && !deactivatedDrunkards.Contains(drunkard))
            {
                insuredDrunkards.Enqueue(drunkard);
            }
        }

        // With two or more eligible drunkards, the Cup is shown only inside the pairing loop, and
        // only when not in cooldown. With three, two are paired and the third stays unpaired in
        // the queue.
        if (insuredDrunkards.Count == 0)
        {
            Cup.SetActive(false);
        }
        else if (insuredDrunkards.Count == 1)
        {
            Cup.SetActive(true);
        }

        while (insuredDrunkards.Count >= 2)
        {
            var drunkard1 = insuredDrunkards.Dequeue();
            var drunkard2 = insuredDrunkards.Dequeue();
            drunkard1.Activate2();
            drunkard2.Activate2();

            // 将已取消激活的酒鬼存储在列表中
            deactivatedDrunkards.Add(drunkard1);
            deactivatedDrunkards.Add(drunkard2);

            // Cooldown sets isCooldown before its first wait, so only the first pair in a check
            // plays the effects; later pairs in the same check skip them.
            if(!isCooldown)
            {
                Cup.SetActive(true);

                // 播放粒子效果和音频
                CheersEffect.Play();
                CheersSound.Play();
                // 开启冷却时间
                StartCoroutine(Cooldown());
            }

            // Waits half a second between pairs.
            yield return new WaitForSeconds(0.5f);
        }
    }

    IEnumerator Cooldown()
    {
        isCooldown = true;
        yield return new WaitForSeconds(2.0f);
        isCooldown = false;
    }

    // 添加一个方法来重置deactivatedDrunkards列表
    public void Restore()
    {
        deactivatedDrunkards.Clear();
    }
}
