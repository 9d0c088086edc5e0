/*
 * Moves the object on the x/y plane with W, A, S and D at four units per second, scaled by frame
 * time.
 */
using UnityEngine;

public class DungeonPlayerController : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        Vector3 currentPosition = transform.position;

        // Opposite keys held together cancel out, and a diagonal press moves on both axes at full
        // speed, so diagonal speed is about 5.66 units per second.
        float moveSpeed = Time.deltaTime * 4f;

        if (Input.GetKey(KeyCode.W))
        {
            currentPosition.y += moveSpeed;
        }
        if (Input.GetKey(KeyCode.S))
        {
            currentPosition.y -= moveSpeed;
        }
        if (Input.GetKey(KeyCode.A))
        {
            currentPosition.x -= moveSpeed;
        }
        if (Input.GetKey(KeyCode.D))
        {
            currentPosition.x += moveSpeed;
        }

        transform.position = currentPosition;
    }
}
