/*
 * Sets this sprite's sorting order each frame, first from its height and then from nearby sprites.
 * Each other collider within one unit that has a SpriteRenderer overrides the order to one below
 * or one above that renderer's order. Each neighbour overwrites the previous result, so the last
 * collider returned decides the final value.
 */
using UnityEngine;

public class DynamicCharacterSorting : MonoBehaviour
{
    [SerializeField] private SpriteRenderer characterRenderer;
    [SerializeField] private float characterBaseOrder = 1000f;
    [SerializeField] private float yOffsetThreshold = 0.1f;

    private void Awake()
    {
        if (characterRenderer == null)
        {
            characterRenderer = GetComponent<SpriteRenderer>();
        }
    }

    private void Update()
    {
        UpdateSortingOrder();
    }

    private void UpdateSortingOrder()
    {
        // Lower positions get higher orders and draw in front: with the base at 1000, y = 2.4
        // gives 997.6, rounded to 998, and y = -3 gives 1003.
        int newSortingOrder = Mathf.RoundToInt(characterBaseOrder - transform.position.y);
        characterRenderer.sortingOrder = newSortingOrder;

        // The overlap radius is fixed at one unit and doesn't depend on the sprite's size.
        Collider2D[] hitColliders = Physics2D.OverlapCircleAll(transform.position, 1f);
        foreach (var hitCollider in hitColliders)
        {
            // The overlap also returns this object's own collider, so it is skipped.
            if (hitCollider.gameObject == this.gameObject) continue;

            SpriteRenderer otherRenderer = hitCollider.GetComponent<SpriteRenderer>();
            if (otherRenderer != null)
            {
                float yOffset = transform.position.y - hitCollider.transform.position.y;
                // Heights within yOffsetThreshold are ordered by x instead: with the threshold at
                // 0.1 and an offset of 0.05, the sprite further left goes one below its neighbour.
                if (Mathf.Abs(yOffset) < yOffsetThreshold)
                {
                    if (transform.position.x < hitCollider.transform.position.x)
                    {
                        characterRenderer.sortingOrder = otherRenderer.sortingOrder - 1;
                    }
                    else
                    {
                        characterRenderer.sortingOrder = otherRenderer.sortingOrder + 1;
                    }
                }
                else
                {
                    // A sprite higher than its neighbour goes one below it and so draws behind it.
                    if (yOffset > 0)
                    {
                        characterRenderer.sortingOrder = otherRenderer.sortingOrder - 1;
                    }
                    else
                    {
                        characterRenderer.sortingOrder = otherRenderer.sortingOrder + 1;
                    }
                }
            }
        }
    }
}
