/*
 * Scene tests that drive single gameplay components through Frame and Run calls and check what
 * they visibly change: object activation, transforms, colours, animator states, audio and event
 * counts. Each test builds its objects, sets public fields, then alternates stepping with
 * assertions, so every expected value depends on the order of those calls. The three local helpers
 * compare vectors within a distance, make an object that starts inactive, and hold a key for a
 * single Frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class CoreArrayToDisplayTests : SceneTest
{
    /// <summary>
    /// Compares by Euclidean distance rather than per component, so the default 0.01 bounds the
    /// whole offset; the failure message prints the expected value and then the actual one.
    /// </summary>
    static void Near(Vector3 e, Vector3 a, float d = 0.01f) => Assert.True(Vector3.Distance(e, a) <= d, $"{e} vs {a}");

    /// <summary>
    /// Returns an object that is already inactive, for targets a test needs hidden at the start.
    /// </summary>
    static GameObject Off()
    {
        var g = Go();
        g.SetActive(false);
        return g;
    }

    /// <summary>
    /// The key is set before the Frame and cleared after it, so it is down only across that one
    /// Frame; two Press calls therefore count as two separate presses.
    /// </summary>
    static void Press(KeyCode k)
    {
        Input.SetKey(k, true);
        Frame();
        Input.SetKey(k, false);
    }

    [Fact]
    public void ArrayControllerHidesListWhileSingleActive()
    {
        var c = Add<ArrayController>();
        c.singleObject = Go();
        c.multipleObjects = new[] { Go(), Off() };
        // While singleObject is active, every list element is expected to be hidden after one
        // frame, including the first one, which started active.
        Frame();
        Assert.False(c.multipleObjects[0].activeSelf);
        // Once the single object is hidden, every list element should come back, including the one
        // Off created inactive.
        c.singleObject.SetActive(false);
        Frame();
        Assert.True(c.multipleObjects.All(o => o.activeSelf));
    }

    [Fact]
    public void AttachToPlayerParentsOncePlayerExists()
    {
        var a = Add<AttachToPlayer>();
        a.relativePosition = new Vector3(1, 2, 0);
        // The second object is not created yet, so no parent is expected.
        Frame();
        Assert.Null(a.transform.parent);
        var p = Go("p", "Player");
        p.transform.position = new Vector3(5, 0, 0);
        Frame();
        Assert.Same(p.transform, a.transform.parent);
        // The player's (5, 0, 0) plus relativePosition (1, 2, 0) gives the expected (6, 2, 0).
        Near(new Vector3(6, 2, 0), a.transform.position);
    }

    [Fact]
    public void BallonFlyStepsOneFrame()
    {
        var b = Add<BallonFly>();
        b.移动方向 = new Vector2(3, 4);
        b.移动速度 = 10;
        Frame();
        b.吹飞();
        // Direction (3, 4) normalises to (0.6, 0.8), and times speed 10 that is (6, 8); the
        // expected (0.12, 0.16) is that vector times 0.02.
        Near(new Vector3(0.12f, 0.16f, 0), b.transform.position, 1e-4f);
    }

    [Fact]
    public void BalloonFactorySpawnsEveryInterval()
    {
        var f = Add<BalloonFactory>();
        f.balloonPrefab = Go("b");
        f.spawnInterval = 1;
        f.transform.position = new Vector3(2, 3, 0);
        Run(2.1f);
        // Copies are counted by the "(Clone)" suffix that Unity appends to instantiated names;
        // with interval 1, two copies are expected by 2.1.
        var c = Object.FindObjectsOfType<Transform>().Where(t => t.name == "b(Clone)").ToList();
        Assert.Equal(2, c.Count);
        // The first copy should appear at the factory's position (2, 3, 0).
        Near(f.transform.position, c[0].position);
    }

    [Fact]
    public void BombShowsRangeThenHides()
    {
        var b = Add<Bomb>();
        b.preExplosionDelay = b.explosionDuration = 1;
        var r = b.explosionRange = Off();
        // With preExplosionDelay 1, the range is still hidden at 0.9 and shown by 1.1; after the
        // further explosionDuration of 1, the bomb itself is expected to be inactive.
        Run(0.9f);
        Assert.False(r.activeSelf);
        Run(0.2f);
        Assert.True(r.activeSelf && b.gameObject.activeSelf);
        Run(1);
        Assert.False(b.gameObject.activeSelf);
    }

    [Fact]
    public void BucketRollsResetsAndStops()
    {
        var early = Add<Bucket>();
        early.transform.position = new Vector3(2, 0, 0);
        // Reset on a fresh bucket, before any Frame, must leave its position at (2, 0, 0).
        early.Reset();
        Assert.Equal(new Vector3(2, 0, 0), early.transform.position);
        var b = Add<Bucket>();
        var a = b.gameObject.AddComponent<Animator>();
        var d = b.collisionDamage = Off();
        b.endPoint = new Vector3(1, 0, 0);
        b.speed = 2;
        (b.animation1, b.animation2, b.animation3) = ("idle", "roll", "splash");
        int ends = 0;
        b.endPointEvents.AddListener(() => ends++);
        Frame();
        // The test never adds this AudioSource, so it is expected to exist on the bucket's object
        // after the Frame.
        var s = b.GetComponent<AudioSource>();
        b.Roll();
        Frame();
        Assert.True(s.isPlaying && d.activeSelf && a.GetCurrentAnimatorStateInfo(0).IsName("roll"));
        // The distance of 1 to endPoint at speed 2 takes 0.5, so Run(1) reaches it; sound and
        // damage stop, and the end event fires once.
        Run(1);
        Assert.Equal(b.endPoint, b.transform.position);
        Assert.False(s.isPlaying || d.activeSelf);
        Assert.True(ends == 1 && a.GetCurrentAnimatorStateInfo(0).IsName("splash"));
        // Reset returns the bucket to the origin and to the idle animation.
        b.Reset();
        Frame();
        Assert.Equal(Vector3.zero, b.transform.position);
        Assert.True(a.GetCurrentAnimatorStateInfo(0).IsName("idle"));
        b.Roll();
        Run(0.1f);
        // After 0.1 at speed 2 the bucket is near x 0.2; EmergencyStop halts it below 0.5 and
        // still raises endPointEvents, which brings the count to 2.
        b.EmergencyStop();
        Run(1);
        Assert.False(s.isPlaying || d.activeSelf);
        Assert.True(ends == 2 && b.transform.position.x < 0.5f);
    }

    [Fact]
    public void ChaseScriptChasesUntilNearThenStops()
    {
        var t = Go("t", "Bubble");
        t.transform.position = new Vector3(4, 0, 0);
        var c = Add<ChaseScript>();
        (c.chaseTag, c.waitTime, c.chaseSpeed, c.distance) = ("Bubble", 0.5f, 4, 1);
        c.StartChasing();
        // Nothing moves within waitTime 0.5.
        Run(0.4f);
        Assert.Equal(Vector3.zero, c.transform.position);
        Run(1.5f);
        // The chaser stops at distance 1 from the target at x 4, so it ends near x 3.
        Assert.InRange(c.transform.position.x, 3f, 3.1f);
        t.transform.position = new Vector3(9, 0, 0);
        // The target moves to x 9; after 0.7 of chasing the x has passed 3.1, and after
        // StopChasing it must not change.
        c.StartChasing();
        Run(0.7f);
        c.StopChasing();
        float x = c.transform.position.x;
        Run(1);
        Assert.True(x > 3.1f && c.transform.position.x == x);
    }

    [Fact]
    public void CheckPlacerShowsForDefaultDurationOncePer5s()
    {
        var c = Add<CheckPlacer>();
        var o = c.objectToPlace = Off();
        Frame();
        c.TriggerShow();
        Assert.True(o.activeSelf);
        // The default show time is expected between 1.9 and 2.1.
        Run(1.9f);
        Assert.True(o.activeSelf);
        Run(0.2f);
        Assert.False(o.activeSelf);
        // A call inside the 5 s lockout is ignored; after 1.9 + 0.2 + 3 = 5.1 it works again.
        c.TriggerShow(1);
        Assert.False(o.activeSelf);
        Run(3);
        c.TriggerShow(1);
        Assert.True(o.activeSelf);
    }

    [Fact]
    public void ColorChangerGivesBrightColour()
    {
        var r = Add<SpriteRenderer>();
        r.color = Color.black;
        r.gameObject.AddComponent<ColorChanger>();
        Frame();
        // Each RGB channel must lie in [200/255, 1]; alpha is not checked.
        foreach (float v in new[] { r.color.r, r.color.g, r.color.b })
        {
            Assert.InRange(v, 200 / 255f, 1f);
        }
    }

    [Fact]
    public void ColorChangerPlusDyesThenRestores()
    {
        var c = Add<ColorChangerPlus>();
        var r = c.chromosome = c.gameObject.AddComponent<SpriteRenderer>();
        (c.color1, c.color2) = (Color.red, Color.blue);
        c.Dye();
        // color2 is still showing at 1.7 and color1 is back by 1.9, which places the dye length
        // between the two.
        Run(1.7f);
        Assert.Equal(Color.blue, r.color);
        Run(0.2f);
        Assert.Equal(Color.red, r.color);
    }

    [Fact]
    public void ConstantRotationTurnsAtRate()
    {
        var r = Add<ConstantRotation>();
        r.rotationAxis = new Vector3(0, 0, 2);
        r.degreesPerSecond = 45;
        Run(1);
        // The axis (0, 0, 2) has length 2, yet about 45 degrees are expected after 1, so only the
        // axis direction should matter.
        Assert.InRange(r.transform.eulerAngles.z, 44f, 46f);
    }

    [Fact]
    public void DanceControllerDancesThenCoolsDown()
    {
        var d = Add<DanceController>();
        var a = d.animator = d.gameObject.AddComponent<Animator>();
        var rb = d.gameObject.AddComponent<Rigidbody>();
        var col = d.gameObject.AddComponent<BoxCollider>();
        rb.velocity = Vector3.right;
        // One press zeroes the velocity, disables the collider and sets isWalking.
        Press(KeyCode.Space);
        Frame();
        Assert.True(rb.velocity == Vector3.zero && !col.enabled && a.GetBool("isWalking"));
        Run(3);
        Assert.True(col.enabled && !a.GetBool("isWalking"));
        // A press right after the 3 s dance, with the collider back on, is ignored; after another
        // 3 a press works again.
        Press(KeyCode.Space);
        Frame();
        Assert.True(col.enabled);
        Run(3);
        Press(KeyCode.Space);
        Frame();
        Assert.False(col.enabled);
    }

    [Fact]
    public void DancerMovementSwapsAndWalksHome()
    {
        var m = Add<DancerMovement>();
        var d = new[] { Go(), Go(), Go() };
        var p = new[] { Go().transform, Go().transform, Go().transform };
        for (int i = 0; i < 3; i++)
        {
            p[i].position = new Vector3(i * 2, 0, 0);
        }
        (m.dancer1, m.dancer2, m.dancer3, m.point1, m.point2, m.point3) = (d[0], d[1], d[2], p[0], p[1], p[2]);
        (m.speed1, m.interval1) = (10, 0.5f);
        int ev = 0;
        m.event3.AddListener(() => ev++);
        Frame();
        // Dancers 1 and 2 swap between the points at x 0 and 2, while dancer 3 stays at x 4;
        // GuiWei walks them back.
        m.QianKunDaNuoYi1();
        Run(2);
        Near(p[1].position, d[0].transform.position, 0.1f);
        Near(p[0].position, d[1].transform.position, 0.1f);
        Near(p[2].position, d[2].transform.position, 0.1f);
        m.GuiWei();
        Run(1);
        Near(p[0].position, d[0].transform.position, 0.1f);
        Near(p[1].position, d[1].transform.position, 0.1f);
        m.QianKunDaNuoYi3();
        // event3 is expected to be raised synchronously, before any further frame.
        Assert.Equal(1, ev);
    }

    [Fact]
    public void DestroyTargetsDestroysTagged()
    {
        var d = Add<DestroyTargets>();
        var a = Go("a", "DestroyTarget");
        var k = Go();
        // Object a, created with "DestroyTarget", is gone by the next Frame and k survives;
        // Unity's overloaded == reports destroyed objects as null.
        d.Destroy();
        Frame();
        Assert.True(a == null && k != null);
        var b = Go("b", "DestroyTarget");
        // Setting the flag destroys on the next Frame and clears the flag again.
        d.destroyTargets = true;
        Frame();
        Assert.True(b == null && !d.destroyTargets);
    }

    [Fact]
    public void DialogueCoolerBringsStarterBackWithInsurance()
    {
        var c = Add<DialogueCooler>();
        var s = c.dialogueStarter = Go();
        (c.cooldownTime, c.insurance, c.checkInsurance) = (1, Go(), true);
        c.EnterCooldown();
        Assert.False(s.activeSelf);
        Run(1.1f);
        Assert.True(s.activeSelf);
        // With checkInsurance on and the insurance object hidden, the starter must stay hidden
        // after the cooldown.
        c.insurance.SetActive(false);
        c.EnterCooldown();
        Run(1.1f);
        Assert.False(s.activeSelf);
    }

    [Fact]
    public void DisableObjectKeepsOppositeState()
    {
        var g = Off();
        var o = g.AddComponent<DisableObject>().objectToDisable = Go();
        // No Frame runs between these calls, so the target is expected to flip as soon as the host
        // is activated or deactivated.
        g.SetActive(true);
        Assert.False(o.activeSelf);
        g.SetActive(false);
        Assert.True(o.activeSelf);
    }

    [Fact]
    public void DisplayControllerShowsOnEveryEnabledInstanceThenHides()
    {
        DisplayController Make(float t, GameObject o)
        {
            var c = Add<DisplayController>();
            (c.object1, c.object2, c.displayTime) = (o, Off(), t);
            return c;
        }
        var a = Make(1, Off());
        var b = Make(2, Off());
        var on = Make(1, Go());
        var off = Make(1, Off());
        off.enabled = false;
        // TriggerShow1 is static, so one call reaches every instance, except the disabled one.
        DisplayController.TriggerShow1();
        Assert.True(a.object1.activeSelf && b.object1.activeSelf);
        Assert.False(a.object2.activeSelf || off.object1.activeSelf);
        // Each instance hides after its own displayTime: a (1) by 1.1 and b (2) by 2.1; on started
        // active and stays active.
        Run(1.1f);
        Assert.False(a.object1.activeSelf);
        Assert.True(b.object1.activeSelf && on.object1.activeSelf);
        Run(1);
        Assert.False(b.object1.activeSelf);
    }
}
