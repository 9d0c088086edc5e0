/*
 * Camera that drives the player racer. Each frame it calls RacerController.instance.Updates, then
 * centres on the racer, leading ahead in y and zooming out as speed rises.
 */
using UnityEngine;

public class FollowRacer : MonoBehaviour
{
    private Camera Camera;

    // Start is called before the first frame update
    void Start()
    {
        Camera = this.GetComponent<Camera>();
    }

    // Update is called once per frame
    void Update()
    {
        if (RacerController.instance == null)
        {
            return;
        }
        // The racer moves before its position is read, so the camera follows the position from
        // this frame.
        RacerController.instance.Updates();

        Vector3 temp = transform.position;
        Vector3 TargetPosition = RacerController.instance.transform.position;

        //限制摄像机激活最大速度
        float Speed = RacerController.instance.speed;
        if(Speed > 95)
        {
            Speed = 95;
        }

        // For example, speed 50 gives a 20-unit lead and orthographic size 40, and at the 95 cap
        // it gives 38 units and size 49.
        float MoveDistance = Speed / 2.5f;
        temp.x = TargetPosition.x;
        temp.y = TargetPosition.y + MoveDistance;

        transform.position = temp;
        Camera.orthographicSize = 30 + (MoveDistance / 2);
    }
}
