/*
 * Scene tests for racing, target markers, respawning, fleeing and patrolling movers, a reticle,
 * scaling, sort order, colouring, telescope and tent switching, damage types and a walker. Several
 * tests place cooperating components in one scene; in the racing test the player car, a camera
 * follower, the road and another car all react to the same held W key. Most asserted values are
 * exact formulas of speed or position.
 */
using TypedDamage;
using UnityEngine;
using UnityEngine.Events;
using Xunit;

public class CoreRacingToWoodManTests : SceneTest
{
    /// <summary>
    /// Builds a vector in the z = 0 plane.
    /// </summary>
    static Vector3 V(float x, float y) => new Vector3(x, y, 0);

    /// <summary>
    /// Adds a new AudioSource to the component's object and returns it.
    /// </summary>
    static AudioSource Audio(Component c) => c.gameObject.AddComponent<AudioSource>();

    [Fact]
    public void RacingDrivesCarCameraAndOtherCars()
    {
        var car = Add<RacerController>("car");
        car.audioSource = Audio(car);
        var cam = Go("cam", "MainCamera");
        var c = cam.AddComponent<Camera>();
        cam.AddComponent<FollowRacer>();
        var road = Add<RacerRoad>("road");
        road.transform.position = V(0, -100);
        var o = Add<RacerOtherController>("o");
        o.audioSource = Audio(o);
        o.transform.position = V(30, 0);
        Input.SetKey(KeyCode.W, true);
        Frame();
        // The other car, 30 units away, is expected at volume 0.7 after one frame.
        Assert.Equal(0.7f, o.audioSource.volume, 2);
        // The road, placed at y -100, is expected to be moved to y 28 on the first frame.
        Assert.Equal(28f, road.transform.position.y, 3);
        Run(1);
        float s = car.speed, y = car.transform.position.y;
        Assert.InRange(s, 50f, 95f);
        Assert.True(y > 20);
        // Camera lead is speed / 2.5, orthographic size 30 + speed / 5, and pitch 0.5 + speed /
        // 70; for example, speed 70 gives lead 28, size 44 and pitch 1.5.
        Assert.Equal(y + s / 2.5f, cam.transform.position.y, 3);
        Assert.Equal(30 + s / 5, c.orthographicSize, 3);
        Assert.Equal(0.5f + s / 70, car.audioSource.pitch, 3);
        Run(5);
        // Lead 38 and size 49 both correspond to speed 95 in those formulas, the top of the
        // earlier range.
        Assert.Equal(car.transform.position.y + 38, cam.transform.position.y, 3);
        Assert.Equal(49f, c.orthographicSize, 3);
    }

    [Fact]
    public void RedTargetMarksTargetWhileActive()
    {
        var m = Add<RedTarget>();
        m.spriteRenderer = m.gameObject.AddComponent<SpriteRenderer>();
        m.targetObject = Go("t").transform;
        m.targetObject.position = V(3, 4);
        Frame();
        Assert.Equal(V(3, 4), m.transform.position);
        Assert.True(m.spriteRenderer.enabled);
        // Hiding the target disables the marker's renderer rather than deactivating the marker.
        m.targetObject.gameObject.SetActive(false);
        Frame();
        Assert.False(m.spriteRenderer.enabled);
    }

    [Fact]
    public void RespawnReactivatesOneASecond()
    {
        var r = Add<Respawn>();
        var a = Go("a");
        var b = Go("b");
        var box = a.AddComponent<BoxCollider2D>();
        box.enabled = false;
        r.objects = new[] { a, b };
        a.SetActive(false);
        b.SetActive(false);
        // Objects return one per second in array order, and a also gets its disabled BoxCollider2D
        // enabled again.
        Run(0.9f);
        Assert.False(a.activeSelf);
        Run(0.2f);
        Assert.True(a.activeSelf && box.enabled);
        Assert.False(b.activeSelf);
        Run(1);
        Assert.True(b.activeSelf);
    }

    [Fact]
    public void RunAwayScareRunsThePointsThenStopAndReset()
    {
        var r = Add<RunAway>();
        r.Body = r.gameObject.AddComponent<SpriteRenderer>();
        var runner = Go("runner");
        r.RunningObjects = new[] { runner };
        var p = Go("p1").transform;
        p.position = V(-1, 0);
        var q = Go("p2").transform;
        q.position = V(-1, 1);
        r.Points = new[] { p, q };
        r.Speed = 2;
        int e1 = 0, e2 = 0, e3 = 0, bl = 0;
        r.Event1.AddListener(() => e1++);
        r.Event2.AddListener(() => e2++);
        r.Event3.AddListener(() => e3++);
        r.BlockedEvent.AddListener(() => bl++);
        Frame();
        Assert.False(runner.activeSelf);
        r.Scare();
        // Scare raises Event1 synchronously.
        Assert.Equal(1, e1);
        Run(1.1f);
        // By 1.1 the runner is shown, Event2 is raised, and the body is flipped because the points
        // lie to the left at x -1.
        Assert.True(e2 == 1 && runner.activeSelf && r.Body.flipX);
        Run(3);
        // The path from the origin through (-1, 0) to (-1, 1) is 2 long, which takes 1 at speed 2;
        // by 4.1 it has arrived, Event3 fired, the runner is hidden and Scared is false.
        Assert.True(Vector3.Distance(q.position, r.transform.position) <= 0.1f);
        Assert.True(e3 == 1 && bl >= 1 && !runner.activeSelf && !r.Scared);
        r.Scare();
        r.Stop();
        r.Scare();
        // Of the two further Scare calls only one raises Event1, and Stop raises Event3 a second
        // time.
        Assert.True(e1 == 2 && e3 == 2 && !r.Scared);
        r.Reset();
        // After Reset, Scare raises Event1 again.
        r.Scare();
        Assert.Equal(3, e1);
        r.Pause();
        Run(2.5f);
        // Pausing mid-run and letting time pass must not log any line that starts with
        // "Exception".
        Assert.DoesNotContain(Debug.Logged, l => l.StartsWith("Exception"));
        r.Stop();
        r.Reset();
        r.Scare();
        r.Pause();
        Run(2.2f);
        r.Stop();
        var at = r.transform.position;
        Run(0.5f);
        // After Stop, the position must stay where it was.
        Assert.Equal(at, r.transform.position);
    }

    [Fact]
    public void RunAwayScriptFliesToNextPoint()
    {
        var r = Add<RunAwayScript>();
        var a = r.animator = r.gameObject.AddComponent<Animator>();
        var au = Audio(r);
        r.body = r.gameObject.AddComponent<SpriteRenderer>();
        r.runningSound = new AudioClip();
        r.runningEffect = Go("fx");
        r.runningEffect.SetActive(false);
        r.targetPoints = new[] { Go("t") };
        r.targetPoints[0].transform.position = V(-3, 0);
        r.animationStates = new[] { "Stand", "Take", "Fly" };
        r.speed = 6;
        Frame();
        r.ScareAway();
        Frame();
        // ScareAway shows the second state on the next frame and the third by 0.6.
        Assert.True(a.GetCurrentAnimatorStateInfo(0).IsName("Take"));
        Run(0.6f);
        Assert.True(a.GetCurrentAnimatorStateInfo(0).IsName("Fly"));
        // The target at x -3 lies to the left, so the body is flipped.
        Assert.True(au.isPlaying && au.clip == r.runningSound && r.runningEffect.activeSelf && r.body.flipX);
        Run(1);
        // Distance 3 at speed 6 takes 0.5, so by 1.6 it has arrived; sound and effect stop, and
        // the first state returns.
        Assert.True(Vector3.Distance(V(-3, 0), r.transform.position) <= 0.01f);
        Assert.False(au.isPlaying || r.runningEffect.activeSelf);
        Assert.True(a.GetCurrentAnimatorStateInfo(0).IsName("Stand"));
    }

    [Fact]
    public void SceneReticleShownInFront()
    {
        var s = Add<SceneReticleController>();
        s.transform.position = V(1, 2);
        s.transform.rotation = Quaternion.Euler(0, 0, 90);
        s.ReticlePrefab = Go("ret");
        s.ReticleDistance = 2;
        Frame();
        // The reticle is expected to be the first child, created inactive on the first Frame.
        var ret = s.transform.GetChild(0);
        Assert.False(ret.gameObject.activeSelf);
        s.ShowReticle = true;
        Frame();
        Assert.True(ret.gameObject.activeSelf);
        // Rotated 90 degrees about z, the local right axis points along world up, so distance 2
        // from (1, 2) gives (1, 4).
        Assert.True(ret.position == V(1, 4));
    }

    [Fact]
    public void SizeChangerSwings()
    {
        var s = Add<SizeChanger>();
        Frame();
        // 0.85 at the start, 1 at 0.5 and 0.7 at 1.5 fit 0.85 + 0.15·sin(πt).
        Assert.Equal(0.85f, s.transform.localScale.x, 3);
        Run(0.5f);
        Assert.Equal(1f, s.transform.localScale.y, 2);
        Run(1);
        Assert.Equal(0.7f, s.transform.localScale.z, 2);
    }

    [Fact]
    public void SkeletonPatrolPausesResumesAndSwitches()
    {
        var s = Add<SkeletonPatrol>();
        Transform P(float x, float y) { var t = Go().transform; t.position = V(x, y); return t; }
        Set(s, "speed", 4f);
        Set(s, "path1", new[] { P(2, 0), P(2, 2) });
        Set(s, "path2", new[] { P(-2, 0) });
        Run(0.75f);
        var at = s.transform.position;
        // At speed 4 the first point (2, 0), 0.5 away, is reached in 0.125; the rest of the 0.75
        // goes upward, putting y near 2.5 capped at 2, and in any case past 0.5.
        Assert.True(at.x > 1.9f && at.y > 0.5f);
        s.PausePatrol();
        Run(1);
        // While paused, the position must not change.
        Assert.Equal(at, s.transform.position);
        s.ResumePatrol();
        Frame();
        Assert.NotEqual(at, s.transform.position);
        s.SwitchPath();
        Run(3);
        // After SwitchPath the skeleton ends exactly on path2's single point.
        Assert.Equal(V(-2, 0), s.transform.position);
    }

    [Fact]
    public void SortingOrderFromY()
    {
        var s = Add<SortingOrderByY>();
        var r = s.gameObject.AddComponent<SpriteRenderer>();
        s.transform.position = V(0, 1.25f);
        Frame();
        // y 1.25 gives -12 and y -0.35 gives 3, which fits -10·y truncated toward zero: -12.5
        // becomes -12 and 3.5 becomes 3.
        Assert.Equal(-12, r.sortingOrder);
        s.transform.position = V(0, -0.35f);
        Frame();
        Assert.Equal(3, r.sortingOrder);
    }

    [Fact]
    public void StealthSetsColours()
    {
        var s = Add<Stealth>();
        s.spriteRenderer = s.gameObject.AddComponent<SpriteRenderer>();
        s.stealthColor = new Color(1, 1, 1, 0.2f);
        s.appearColor = Color.red;
        // Each mode applies its colour synchronously, without a Frame.
        s.StealthMode();
        Assert.Equal(s.stealthColor, s.spriteRenderer.color);
        s.AppearMode();
        Assert.Equal(Color.red, s.spriteRenderer.color);
    }

    [Fact]
    public void TelescopeFlipsLensesAndPlaysSound()
    {
        var t = Add<Telescope>();
        GameObject a = Go("a"), b = Go("b");
        b.SetActive(false);
        t.Lenses = new[] { a, b };
        t.ObservationSound = new AudioClip();
        Frame();
        t.Observe();
        // Observe toggles each lens and plays ObservationSound as a one-shot on an AudioSource the
        // test never added.
        Assert.True(!a.activeSelf && b.activeSelf);
        Assert.Equal(t.ObservationSound, t.GetComponent<AudioSource>().lastOneShot);
    }

    [Fact]
    public void TelescopeAnimationAlternates()
    {
        var t = Add<TelescopeAnimationController>();
        var a = t.animator = t.gameObject.AddComponent<Animator>();
        (t.animation1, t.animation2, t.animation3, t.animation4) = ("A1", "A2", "A3", "A4");
        bool Is(string s) => a.GetCurrentAnimatorStateInfo(0).IsName(s);
        // Activate alternates: from the start it plays animation2 and then animation3, and the
        // next call plays animation4 and then animation1.
        t.Activate();
        Frame();
        Assert.True(Is("A2"));
        Run(0.6f);
        Assert.True(Is("A3"));
        t.Activate();
        Frame();
        Assert.True(Is("A4"));
        Run(0.6f);
        Assert.True(Is("A1"));
        t.Activate();
        // ResetAnimation right after Activate still ends on animation1.
        t.ResetAnimation();
        Frame();
        Assert.True(Is("A1"));
    }

    [Fact]
    public void TentSwitchSwapsAndResets()
    {
        var t = Add<TentController>();
        var au = Audio(t);
        GameObject Tent(string n) { var g = Go(n); g.AddComponent<Animator>(); g.AddComponent<SpriteRenderer>(); g.AddComponent<BoxCollider2D>(); return g; }
        t.Tent1 = Tent("t1");
        t.Tent2 = Tent("t2");
        t.Fire1 = Go("f1");
        t.Fire2 = Go("f2");
        t.InflateSound = new AudioClip();
        (t.Animation1, t.Animation2, t.Animation3, t.Animation4) = ("D1", "I1", "D2", "I2");
        var b1 = t.Tent1.GetComponent<BoxCollider2D>();
        var b2 = t.Tent2.GetComponent<BoxCollider2D>();
        var s1 = t.Tent1.GetComponent<SpriteRenderer>();
        var s2 = t.Tent2.GetComponent<SpriteRenderer>();
        Frame();
        // At the start, fire 1 is shown, tent 1's collider is off and tent 2's is on.
        Assert.True(t.Fire1.activeSelf && !t.Fire2.activeSelf && !b1.enabled && b2.enabled);
        t.Switch();
        // Switch swaps the fires immediately and plays InflateSound once.
        Assert.True(!t.Fire1.activeSelf && t.Fire2.activeSelf && au.oneShots == 1);
        Run(1.1f);
        // By 1.1 the colliders have swapped, tent 1 plays I1 at full alpha, and tent 2 is dimmed
        // to alpha 0.24.
        Assert.True(b1.enabled && !b2.enabled);
        Assert.True(t.Tent1.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("I1"));
        Assert.Equal(1f, s1.color.a, 3);
        Assert.Equal(0.24f, s2.color.a, 3);
        // ResetToInitialState restores the starting state synchronously.
        t.ResetToInitialState();
        Assert.True(t.Fire1.activeSelf && !b1.enabled && b2.enabled && s1.color.a < 0.3f && s2.color.a == 1);
    }

    [Fact]
    public void DamageTypesAreDistinctAndMultiplierDoubles()
    {
        var a = ScriptableObject.CreateInstance<DamageType>();
        // Two created instances are distinct objects, and a new multiplier defaults to 2.
        Assert.NotEqual(a, ScriptableObject.CreateInstance<DamageType>());
        Assert.Equal(2f, new DamageTypeMultiplier { DamageType = a }.Multiplier);
    }

    [Fact]
    public void WarningFollowsThenHides()
    {
        var w = Add<Warning>();
        w.targetObject = Go("t").transform;
        w.targetObject.position = V(5, 1);
        w.trackedObject = Go("k");
        Frame();
        Assert.Equal(V(5, 1), w.transform.position);
        // Hiding the tracked object, not the target, deactivates the warning itself.
        w.trackedObject.SetActive(false);
        Frame();
        Assert.False(w.gameObject.activeSelf);
    }

    [Fact]
    public void WindDoorCheckerRaisesOnChangeAndEnable()
    {
        var w = Add<WindDoorChecker>();
        var t = Go("t");
        Set(w, "targetObject", t);
        int on = 0, off = 0;
        ((UnityEvent)Get(w, "onObjectEnabled")).AddListener(() => on++);
        ((UnityEvent)Get(w, "onObjectDisabled")).AddListener(() => off++);
        Run(0.1f);
        // Nothing changes in the first 0.1, so neither event is raised.
        Assert.Equal(0, on + off);
        t.SetActive(false);
        Run(0.1f);
        Assert.Equal(1, off);
        // Disabling and re-enabling the checker raises the event for the current state again at
        // once, without a Frame.
        w.enabled = false;
        w.enabled = true;
        Assert.Equal(2, off);
        // Reactivating the target raises onObjectEnabled within one Frame.
        t.SetActive(true);
        Frame();
        Assert.Equal(1, on);
    }

    [Fact]
    public void WoodManWalksAndTurns()
    {
        var w = Add<WoodMan>();
        w.body = w.gameObject.AddComponent<SpriteRenderer>();
        (w.point1, w.point2, w.speed) = (V(0, 0), V(4, 0), 4);
        Frame();
        Assert.False(w.body.flipX);
        Run(1);
        // The 4-unit leg at speed 4 takes about 1, so the walker is near point2 but not past 3.95,
        // and it is already flipped.
        Assert.InRange(w.transform.position.x, 3.5f, 3.95f);
        Assert.True(w.body.flipX);
        var fast = Add<WoodMan>();
        fast.body = fast.gameObject.AddComponent<SpriteRenderer>();
        (fast.point1, fast.point2, fast.speed) = (V(0, 0), V(3.7f, 0), 40);
        // 40 × 0.16 = 6.4 units: 3.7 out and about 2.7 back puts x near 1, facing back.
        Run(0.16f);
        Assert.True(fast.transform.position.x < 2 && fast.body.flipX);
    }
}
