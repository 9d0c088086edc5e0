/*
 * A road segment that keeps itself in a static list while enabled. Whenever it is more than 80
 * units above or below the player racer in world y, it jumps 128 units along its local y.
 */
using System.Collections.Generic;
using UnityEngine;

public class RacerRoad : MonoBehaviour
{
    public static List<RacerRoad> list = new List<RacerRoad>();

    public void OnEnable()
    {
        list.Add(this);
    }

    public void OnDisable()
    {
        list.Remove(this);
    }

    // Update is called once per frame
    void Update()
    {
        if (RacerController.instance == null)
        {
            return;
        }

        if (Mathf.Abs(this.transform.position.y - RacerController.instance.transform.position.y) > 80)
        {
            this.transform.Translate(0, 128f, 0f);
        }
    }
}
