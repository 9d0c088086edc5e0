/*
 * Zooms the Cinemachine virtual camera on this object by how far the tagged Player is from
 * referencePosition. Start disables the component if the camera or reference is missing. Otherwise
 * it starts a coroutine that polls for the player every checkInterval seconds, and Update does
 * nothing until that succeeds. After that, each frame clamps the distance to the min and max range
 * and maps it inversely onto the orthographic size, so a nearer player gets a larger view.
 */
using Cinemachine;
using UnityEngine;
using System.Collections;

public class CameraZoomController : MonoBehaviour
{
    public Transform referencePosition; // 参考位置
    public float maxDistance = 10f; // 最大距离
    public float minDistance = 2f; // 最小距离
    public float maxLensOrthoSize = 10f; // 镜头最大尺寸
    public float minLensOrthoSize = 5f; // 镜头最小尺寸
    public float checkInterval = 0.5f; // 检查间隔时间

    private CinemachineVirtualCamera virtualCamera;
    private Transform player; // 动态查找Player对象
    private bool isInitialized = false; // 初始化标志位

    void Start()
    {
        Debug.Log("CameraZoomController: Start方法开始执行");
        
        virtualCamera = GetComponent<CinemachineVirtualCamera>();
        if (virtualCamera == null)
        {
            Debug.LogError("CameraZoomController: 未找到CinemachineVirtualCamera组件!");
            this.enabled = false;
            return;
        }
        else
        {
            Debug.Log("CameraZoomController: 成功获取CinemachineVirtualCamera组件");
        }

        if (referencePosition == null)
        {
            Debug.LogError("CameraZoomController: 未设置参考位置!");
            this.enabled = false;
            return;
        }
        else
        {
            Debug.Log($"CameraZoomController: 参考位置已设置，位置: {referencePosition.position}");
        }

        // 开始协程来定期检查Player对象是否存在
        StartCoroutine(InitializeWhenPlayerSpawned());
    }

    IEnumerator InitializeWhenPlayerSpawned()
    {
        while (!isInitialized)
        {
            // The ?. yields null when no tagged object exists. Once a player is found the
            // coroutine ends, so if that player is destroyed later, Update only logs a warning
            // each frame.
            player = GameObject.FindGameObjectWithTag("Player")?.transform;
            if (player != null)
            {
                Debug.Log($"CameraZoomController: 成功找到Player对象，位置: {player.position}");
                isInitialized = true;
            }
            else
            {
                Debug.Log("CameraZoomController: Player对象尚未生成，等待中...");
                yield return new WaitForSeconds(checkInterval); // 等待一段时间后再检查
            }
        }
    }

    void Update()
    {
        if (!isInitialized)
        {
            return; // 如果未初始化，直接返回，避免在Update中继续查找Player对象
        }

        if (player == null)
        {
            Debug.LogWarning("CameraZoomController: Player对象为null");
            return;
        }

        if (referencePosition == null)
        {
            Debug.LogWarning("CameraZoomController: 参考位置为null");
            return;
        }

        if (virtualCamera == null)
        {
            Debug.LogWarning("CameraZoomController: virtualCamera为null");
            return;
        }

        float distance = Vector3.Distance(player.position, referencePosition.position);
        Debug.Log($"CameraZoomController: Player到参考位置的距离: {distance}");

        distance = Mathf.Clamp(distance, minDistance, maxDistance);
        Debug.Log($"CameraZoomController: 限制后的距离: {distance}");

        // 根据距离调整正交摄像机的尺寸
        float t = Mathf.InverseLerp(minDistance, maxDistance, distance);
        Debug.Log($"CameraZoomController: 插值因子: {t}");

        float newOrthoSize = Mathf.Lerp(maxLensOrthoSize, minLensOrthoSize, t);
        Debug.Log($"CameraZoomController: 新的Ortho Size: {newOrthoSize}");

        // 设置新的正交尺寸
        virtualCamera.m_Lens.OrthographicSize = newOrthoSize;
        Debug.Log($"CameraZoomController: 已设置新的Ortho Size: {virtualCamera.m_Lens.OrthographicSize}");
    }
}
