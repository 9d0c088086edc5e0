/*
 * Swaps two tents between inflated and deflated. Switch flips both flags, restarts their fade
 * timers, plays a sound and toggles the two fire objects, and Update then drives each tent every
 * frame. An inflated tent plays its inflate animation, fades its sprite alpha up from 0.24 to 1
 * and enables its own collider while disabling the other; a deflated tent fades back down. Start
 * caches the Animator, SpriteRenderer and BoxCollider2D from each tent, so both tents need all
 * three components.
 */
using UnityEngine;

public class TentController : MonoBehaviour
{
    public GameObject Tent1;
    public GameObject Tent2;
    public GameObject Fire1;
    public GameObject Fire2;
    public string Animation1;
    public string Animation2;
    public string Animation3;
    public string Animation4;
    private Animator Anim1;
    private Animator Anim2;
    private SpriteRenderer Sprite1;
    private SpriteRenderer Sprite2;
    private BoxCollider2D Box1;
    private BoxCollider2D Box2;
    public AudioClip InflateSound;
    private AudioSource audioSource;
    /// <summary>
    /// Tent 1 starts deflated and tent 2 inflated; because Switch flips both flags, they stay
    /// opposite.
    /// </summary>
    public bool IsInflated1 = false;
    public bool IsInflated2 = true;
    private float time1;
    private float time2;

    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        Anim1 = Tent1.GetComponent<Animator>();
        Anim2 = Tent2.GetComponent<Animator>();
        Sprite1 = Tent1.GetComponent<SpriteRenderer>();
        Sprite2 = Tent2.GetComponent<SpriteRenderer>();
        Box1 = Tent1.GetComponent<BoxCollider2D>();
        Box2 = Tent2.GetComponent<BoxCollider2D>();
        Fire1.SetActive(true);
        Fire2.SetActive(false);
    }

    void Update()
    {
        if(IsInflated1)
        {
            Anim1.Play(Animation2);
            time1 += Time.deltaTime;
            // SmoothStep clamps time1 to 0..1, so alpha eases from 0.24 at time 0 to 1.0 after one
            // second; for example, time1 = 0.5 gives 0.24 + 0.76 × 0.5 = 0.62.
            Sprite1.color = new Color(1.0f, 1.0f, 1.0f, Mathf.SmoothStep(0.24f, 1.0f, time1));
            Box1.enabled = true;
            // Tent 2's block runs later, so if both flags were true, tent 2 would end up with the
            // only enabled collider.
            Box2.enabled = false;
        }
        else
        {
            Anim1.Play(Animation1);
            // time1 keeps falling below 0 while the tent stays deflated, but SmoothStep clamps it,
            // so alpha rests at 0.24.
            time1 -= Time.deltaTime;
            Sprite1.color = new Color(1.0f, 1.0f, 1.0f, Mathf.SmoothStep(0.24f, 1.0f, time1));
        }

        if(IsInflated2)
        {
            Anim2.Play(Animation4);
            time2 += Time.deltaTime;
            Sprite2.color = new Color(1.0f, 1.0f, 1.0f, Mathf.SmoothStep(0.24f, 1.0f, time2));
            Box2.enabled = true;
            Box1.enabled = false;
        }
        else
        {
            Anim2.Play(Animation3);
            time2 -= Time.deltaTime;
            Sprite2.color = new Color(1.0f, 1.0f, 1.0f, Mathf.SmoothStep(0.24f, 1.0f, time2));
        }

    }

    public void Switch()
    {
        IsInflated1 = !IsInflated1;
        IsInflated2 = !IsInflated2;
        // An inflating tent's timer restarts at 0 and a deflating one's at 1, so each fade starts
        // from the correct end of its range.
        time1 = IsInflated1 ? 0 : 1;
        time2 = IsInflated2 ? 0 : 1;
        audioSource.PlayOneShot(InflateSound);
        Fire1.SetActive(!Fire1.activeSelf);
        Fire2.SetActive(!Fire2.activeSelf);
    }

    public void ResetToInitialState()
    {
        IsInflated1 = false;
        IsInflated2 = true;
        time1 = 0f;
        time2 = 1f;

        Anim1.Play(Animation1);
        Anim2.Play(Animation4);

        // Alpha is set directly here, matching where Update's fades would settle for these flags.
        Sprite1.color = new Color(1.0f, 1.0f, 1.0f, 0.24f);
        Sprite2.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);

        Box1.enabled = false;
        Box2.enabled = true;

        Fire1.SetActive(true);
        Fire2.SetActive(false);
    }
}
