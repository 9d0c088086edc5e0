/*
 * Reads the raw horizontal and vertical axes each frame and moves the Rigidbody2D by them in
 * FixedUpdate.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public static PlayerMovement instance;
    public Rigidbody2D rb;
    public float moveSpeed = 5f;
    private Vector2 movement;
    private void Awake()
    {
        instance = this;
    }
    void Update()
    {
        movement.x = Input.GetAxisRaw("Horizontal");
        movement.y = Input.GetAxisRaw("Vertical");
    }

    void FixedUpdate()
    {
        // The input vector is not normalized, so a diagonal (1, 1) moves about 1.41 times
        // moveSpeed per second.
        rb.MovePosition(rb.position + movement * moveSpeed * Time.fixedDeltaTime);
    }
}
