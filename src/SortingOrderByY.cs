using UnityEngine;

/// <summary>
/// Also runs in the editor, so sorting updates while objects are moved outside play mode.
/// </summary>
[ExecuteInEditMode]
public class SortingOrderByY : MonoBehaviour
{
    public int sortingOrder;
    public SpriteRenderer spriteRenderer;

    // Start is called before the first frame update
    void Start()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        // Lower objects draw on top, in steps of 0.1 units. A y of 1.25 gives order -12, because
        // the cast truncates toward zero.
        sortingOrder = -(int)(transform.position.y * 10);
        spriteRenderer.sortingOrder = sortingOrder;
    }
}
