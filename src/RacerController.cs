/*
 * Player racer speed and steering, published as a static instance. Updates is not a Unity message
 * and runs only when FollowRacer calls it.
 */
using UnityEngine;

public class RacerController : MonoBehaviour
{
    public static RacerController instance;
    public AudioSource audioSource;

    public float speed;

    // Start is called before the first frame update
    void Start()
    {
        instance = this;
    }

    // Update is called once per frame
    public void Updates()
    {
        //Acceleration
        if (Input.GetKey(KeyCode.W) || Input.GetMouseButton(0))
        {
            // Speed loses 2 percent per call and gains 2 while accelerating, so it approaches 2 /
            // 0.02 = 100. Space gives 150, and with no input it decays toward 0. W or the mouse
            // button is tested first, so holding it with Space still aims at 100.
            speed = speed * 0.98f + 2f;

        }
        else if (Input.GetKey(KeyCode.Space))
        {
            speed = speed * 0.98f + 3f;
        }
        else
        {
            speed *= 0.98f;
        }

        //Rotate

        //Horizontal
        if (Input.GetKey(KeyCode.D))
        {
            transform.Rotate(0f, 0f, -Time.deltaTime * 45);
        }

        if (Input.GetKey(KeyCode.A))
        {
            transform.Rotate(0f, 0f, Time.deltaTime * 45);
        }
        //AudioSource
        audioSource.pitch = 0.5f + speed / 70;

        //Move
        transform.Translate(0f, Time.deltaTime * speed, 0);
    }
}
