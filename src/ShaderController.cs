using UnityEngine;

public class ShaderController : MonoBehaviour
{
    public Material shaderMaterial; // Shader的Material
    private Material originalMaterial; // 原始的Material
    private Renderer objectRenderer; // 物体的Renderer组件，用于更改Material

    // Start is called before the first frame update
    void Start()
    {
        objectRenderer = GetComponent<Renderer>(); // 获取物体的Renderer组件
        // Reading .material gives this renderer its own instance, and that instance is what
        // StopShaderRendering restores.
        originalMaterial = objectRenderer.material; // 保存原始的Material
    }

    /// <summary>
    /// Must be called after Start, since the renderer is cached there.
    /// </summary>
    public void StartShaderRendering()
    {
        // 在"Stealth"状态下，将渲染Material更改为shaderMaterial
        objectRenderer.material = shaderMaterial;
    }

    public void StopShaderRendering()
    {
        // 在非"Stealth"状态下，将渲染Material还原为原始的Material
        objectRenderer.material = originalMaterial;
    }
}
