/*
 * Each frame moves this object to the mouse's world position under the main camera, or to the
 * origin when there is no main camera, while keeping its own z.
 */
using UnityEngine;

public class DemoFollowMouse : MonoBehaviour
{
    private void Update()
    {
        Vector3 position = GetMousePosition();
        // The returned Vector2 has no depth, so the object's current z is copied back before
        // assigning.
        position.z = this.transform.position.z;
        this.transform.position = position;
    }

    /// <summary> 获取鼠标位置 </summary>
    static public Vector2 GetMousePosition()
    {
        if (Camera.main == null) return Vector2.zero;
        return Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }
}
