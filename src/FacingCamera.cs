using UnityEngine;

public class FacingCamera : MonoBehaviour
{
    private Transform[] childs;
    // Start is called before the first frame update
    void Start()
    {
        // Children are cached once at start; children added later are never turned to face the
        // camera.
        childs = new Transform[transform.childCount];
        for(var i = 0;i<transform.childCount;i++)
        {
            childs[i] = transform.GetChild(i);
        }
    }

    // Update is called once per frame
    void Update()
    {
        for(var i = 0; i<childs.Length;i++)
        {
            childs[i].rotation = Camera.main.transform.rotation;
        }
    }
}
