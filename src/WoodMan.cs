/*
 * Walks back and forth between point1 and point2 at speed units per second, starting at point1,
 * and flips the sprite to face left while moving left.
 */
using UnityEngine;

public class WoodMan : MonoBehaviour {
    public Vector3 point1;
    public Vector3 point2;
    public float speed;

    private Vector3 target;
    private Vector3 direction;
    public SpriteRenderer body;

    void Start() {
        transform.position = point1;
        target = point2;
    }

    void Update() {
        direction = (target - transform.position).normalized;
        // MoveTowards never overshoots the target, so an arrival always passes the distance check
        // below.
        transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);

        if(direction.x < 0) {
            body.flipX = true;
        }
        else {
            body.flipX = false;
        }

        // Within 0.1 units the target swaps to the other point, which reverses the walk.
        if(Vector3.Distance(transform.position, target) < 0.1f) {
            if(target == point1) {
                target = point2;
            }
            else {
                target = point1;
            }
        }
    }
}
