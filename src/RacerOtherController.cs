/*
 * A traffic car that drives forward at a random speed. Its engine volume fades with distance to
 * the player racer, and once it is more than 100 units behind the player in world y it is moved
 * along its own y axis.
 */
using UnityEngine;

public class RacerOtherController : MonoBehaviour
{
    public float speed;
    public AudioSource audioSource;

    public Type type = Type.Backward;

    public enum Type
    {
        Forward,
        Backward
    }


    // Start is called before the first frame update
    void Start()
    {
        // The integer overload excludes the maximum, so speed is a whole number from 30 to 59.
        speed = Random.Range(30, 60);
    }

    // Update is called once per frame
    void Update()
    {
        if (RacerController.instance == null)
        {
            return;
        }

        //向前移动
        transform.Translate(0, Time.deltaTime * speed, 0);

        //AudioSource
        audioSource.pitch = 0.5f + speed / 70;

        //更新音量
        float Distance = Vector3.Distance(this.transform.position, RacerController.instance.transform.position);
        if (Distance > 100)
        {
            Distance = 100;
        }
        // Volume is 1 at the player's position and 0 at 100 units or more, for example 0.75 at 25
        // units.
        audioSource.volume = (100 - Distance) / 100;

        if(type == Type.Backward)
        {
            // Both types use the same world-y test. Backward cars then shift by -450 to -151 along
            // local y, and Forward cars by 150 to 449.
            if (transform.position.y - RacerController.instance.transform.position.y < -100)
            {
                transform.Translate(0, Random.Range(-450, -150), 0f);
            }
        }
        else
        {
            if (transform.position.y - RacerController.instance.transform.position.y < -100)
            {
                transform.Translate(0, Random.Range(150, 450), 0f);
            }
        }
    }
}
