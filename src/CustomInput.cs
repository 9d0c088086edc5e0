using UnityEngine;

/// <summary>
/// Both Unity callbacks are empty, so this component currently has no behaviour.
/// </summary>
public class CustomInput : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
