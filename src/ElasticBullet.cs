using UnityEngine;

[RequireComponent(typeof(Rigidbody2D))] // 确保挂载该脚本的对象上有一个Rigidbody2D组件
public class ElasticBullet : MonoBehaviour
{
    [Header("Elastic Settings")]
    public int MaxBounces = 5; // 最大弹射次数
    public LayerMask BounceLayers; // 哪些Layer上的Collider是弹射的
    public float SpeedModifier = 1f; // 每次碰撞的速度增益

    private int _bouncesLeft; // 剩余弹射次数
    private Vector3 _lastVelocity; // 上一帧的速度
    private Rigidbody2D _rigidbody2D;

    private void Start()
    {
        _bouncesLeft = MaxBounces;
        _rigidbody2D = GetComponent<Rigidbody2D>();
    }

    /// <summary>
    /// Velocity is cached before every physics step because the step has already changed it by the
    /// time OnCollisionEnter2D runs.
    /// </summary>
    private void FixedUpdate()
    {
        _lastVelocity = _rigidbody2D.velocity;
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        // The bit at the hit object's layer index must be set in BounceLayers.
        if ((1 << collision.gameObject.layer & BounceLayers) != 0)
        {
            if (_bouncesLeft > 0)
            {
                float speed = _lastVelocity.magnitude;
                Vector3 direction = Vector3.Reflect(_lastVelocity.normalized, collision.contacts[0].normal);
                // Reflects the pre-impact direction about the first contact normal and scales
                // speed each bounce. For example, 1.1 over five bounces gives about 1.61 times the
                // speed.
                _rigidbody2D.velocity = direction * Mathf.Max(speed, 0f) * SpeedModifier;

                _bouncesLeft--;
            }
            else
            {
                // The first hit after MaxBounces bounces disables the bullet.
                gameObject.SetActive(false); // 如果没有剩余弹射次数，禁用物体
            }
        }
    }
}
