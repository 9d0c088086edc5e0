/*
 * After a 0.1-second delay, turns off collisions between this object's Collider2D and every scene
 * Collider2D that matches the chosen tag or the chosen layer, depending on ignoreType.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DontTouch : MonoBehaviour
{
    public enum IgnoreType
    {
        Tag,
        Layer
    }

    [SerializeField] private IgnoreType ignoreType = IgnoreType.Tag;
    [SerializeField] private string tagNameToIgnore;
    [SerializeField] private int layerToIgnore = 0;

    private void Start()
    {
        // 将此函数调用延迟 0.1 秒
        Invoke("IgnoreCollisions", 0.1f);
    }

    private void IgnoreCollisions()
    {
        // Colliders on inactive objects are not returned here and keep colliding.
        Collider2D[] allCollidersInScene = GameObject.FindObjectsOfType<Collider2D>();

        foreach (Collider2D collider in allCollidersInScene)
        {
            // layerToIgnore is compared as a layer index, not as a layer mask.
            if ((ignoreType == IgnoreType.Tag && collider.gameObject.CompareTag(tagNameToIgnore)) ||
                (ignoreType == IgnoreType.Layer && collider.gameObject.layer == layerToIgnore))
            {
                Physics2D.IgnoreCollision(GetComponent<Collider2D>(), collider, true);
            }
        }
    }
}
