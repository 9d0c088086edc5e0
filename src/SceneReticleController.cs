/*
 * In Start, creates one reticle from ReticlePrefab as a child of this object. Each frame it shows
 * or hides the reticle by ShowReticle and, while shown, holds it ReticleDistance along this
 * object's local x axis.
 */
using UnityEngine;

public class SceneReticleController : MonoBehaviour
{
    public GameObject ReticlePrefab; // 准星预制体
    public bool ShowReticle; // 是否显示准星
    public float ReticleDistance = 1.0f; // 准星距离物体的距离

    private GameObject _reticleInstance; // 准星实例

    void Start()
    {
        InitializeReticle();
    }

    void Update()
    {
        if (_reticleInstance != null)
        {
            // 更新准星显示状态
            _reticleInstance.SetActive(ShowReticle);

            if (ShowReticle)
            {
                // 确保准星始终处于正前方
                _reticleInstance.transform.localPosition = Vector3.right * ReticleDistance;
            }
        }
    }

    private void InitializeReticle()
    {
        // Without a prefab no reticle is created, and Update then does nothing.
        if (ReticlePrefab != null)
        {
            // 实例化准星预制体
            _reticleInstance = Instantiate(ReticlePrefab, transform.position + transform.right * ReticleDistance, Quaternion.identity, transform);
            // 设置准星的初始位置和旋转
            _reticleInstance.transform.localPosition = Vector3.right * ReticleDistance;
            _reticleInstance.SetActive(ShowReticle);
        }
    }
}
