/*
 * Once at start, builds a helper camera that renders into a screen-sized RenderTexture, plus an
 * unlit material showing that texture. The material goes on a scaled Plane placed 10 units ahead
 * of the main camera along its forward axis. The plane is put on the Ignore Raycast layer and
 * removed from the helper camera's culling mask, so the camera does not capture its own output. A
 * single manual Render fills the texture, and an Image object is parented to the plane.
 */
using UnityEngine;
using UnityEngine.UI;

public class BorderCamera : MonoBehaviour
{
    private Camera borderCamera; // 辅助摄像机
    private Material borderMaterial; // 材质球
    private GameObject borderPlane; // 添加材质球的对象
    private GameObject borderImage; // 挂载投影

    void Start()
    {
        // 创建辅助摄像机
        borderCamera = new GameObject("Border Camera").AddComponent<Camera>();
        borderCamera.transform.position = new Vector3(0, 0, -10);
        borderCamera.transform.rotation = Quaternion.identity;
        borderCamera.clearFlags = CameraClearFlags.SolidColor;
        borderCamera.depthTextureMode = DepthTextureMode.DepthNormals;
        // The texture takes the screen size at Start with a 24-bit depth buffer. Nothing here
        // resizes it later.
        borderCamera.targetTexture = new RenderTexture(Screen.width, Screen.height, 24);

        // 创建材质球
        borderMaterial = new Material(Shader.Find("Unlit/Texture"));
        borderMaterial.SetTexture("_MainTex", borderCamera.targetTexture);

        // 创建Plane对象
        borderPlane = GameObject.CreatePrimitive(PrimitiveType.Plane);
        borderPlane.transform.position = new Vector3(0, 0, -1);
        borderPlane.transform.rotation = Quaternion.identity;
        borderPlane.transform.localScale = new Vector3(10, 10, 1);
        borderPlane.GetComponent<Renderer>().material = borderMaterial;

        // 将投影附着在主摄像机面前位置
        borderPlane.transform.position = Camera.main.transform.position;
        borderPlane.transform.rotation = Camera.main.transform.rotation;
        borderPlane.transform.Translate(Vector3.forward * 10);

        // 让Plane不被渲染出来
        borderPlane.layer = LayerMask.NameToLayer("Ignore Raycast");
        borderCamera.cullingMask = ~(1 << borderPlane.layer);

        // 渲染并返回Image
        borderCamera.Render();
        borderImage = new GameObject("Border Image");
        borderImage.AddComponent<Image>();
        borderImage.transform.SetParent(borderPlane.transform);
        borderImage.transform.localPosition = Vector3.zero;
        borderImage.transform.localRotation = Quaternion.identity;
        borderImage.GetComponent<RectTransform>().sizeDelta = new Vector2(10, 10);
    }
}
