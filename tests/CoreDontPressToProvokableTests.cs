/*
 * Scene tests for a second group of components: key blocking, events guarded by cooldowns, paired
 * drinking, movement, fades, animator sequences, patrols and a provoked spin. Tests set fields
 * directly or by name through Set, then step with Frame or Run and check state, logged lines,
 * event counts and animator states. Several tests call a method twice in a row to show that a
 * cooldown or one-shot guard swallows the second call.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CoreDontPressToProvokableTests : SceneTest
{
    /// <summary>
    /// Reads layer 0 of the animator and compares the current state's name.
    /// </summary>
    static bool St(Animator a, string s) => a.GetCurrentAnimatorStateInfo(0).IsName(s);

    [Fact]
    public void DontPressLogsBlockedKeyOnPress()
    {
        Add<DontPress>().blockedKeys = new[] { KeyCode.F, KeyCode.G };
        Input.SetKey(KeyCode.F, true);
        Frame();
        // Two frames with F held still produce exactly one log line, so logging happens on the
        // press only; G is not held and logs nothing.
        Frame();
        Assert.Equal(new[] { "F is blocked." }, Debug.Logged);
    }

    [Fact]
    public void DontRespanwFiresOnceAndRearmsAfterCooldown()
    {
        var d = Add<DontRespanw>();
        GameObject a = Go(), b = Go();
        b.SetActive(false);
        // Fields are assigned by name through Set rather than directly.
        Set(d, "objectsToCheck", new[] { a, b });
        Set(d, "cooldownTime", 1f);
        int n = 0;
        d.onAllObjectsInactive.AddListener(() => n++);
        Frame();
        // b started inactive, so hiding a makes every checked object inactive, and the event fires
        // once.
        a.SetActive(false);
        Frame();
        Assert.Equal(1, n);
        a.SetActive(true);
        // Only 0.5 into the 1 s cooldown, a second all-inactive moment is ignored.
        Run(0.5f);
        a.SetActive(false);
        Frame();
        Assert.Equal(1, n);
        a.SetActive(true);
        // After a further full second the guard re-arms, and the event fires again.
        Run(1f);
        a.SetActive(false);
        Frame();
        Assert.Equal(2, n);
    }

    [Fact]
    public void DrinkingNeedsBothWithCooldownAndReset()
    {
        var d = Add<Drinking>();
        d.CooldownTime = 1f;
        int n = 0;
        d.DrinkingEvent.AddListener(() => n++);
        // The event needs both Activate1 and Activate2; the repeated Activate2 inside the cooldown
        // adds nothing.
        d.Activate1();
        Assert.Equal(0, n);
        d.Activate2();
        d.Activate2();
        Assert.Equal(1, n);
        Run(1.1f);
        // After the cooldown, Activate1 alone fires again, so both flags are expected to outlive
        // the first firing.
        d.Activate1();
        Assert.Equal(2, n);
        // Reset clears both flags, so Activate2 alone no longer fires.
        d.Reset();
        Run(1.1f);
        d.Activate2();
        Assert.Equal(2, n);
    }

    [Fact]
    public void DrunkardDetectorPairsAndCheers()
    {
        var det = Add<DrunkardDetector>();
        var d1 = Add<Drinking>();
        var d2 = Add<Drinking>();
        int n = 0;
        d1.DrinkingEvent.AddListener(() => n++);
        d2.DrinkingEvent.AddListener(() => n++);
        det.Drunkards.AddRange(new[] { d1, d2 });
        det.Cup = Go();
        det.Cup.SetActive(false);
        det.CheersEffect = Add<ParticleSystem>();
        det.CheersSound = Add<AudioSource>();
        // Setting Insurance1 on both drinkers should, after one Frame, raise each DrinkingEvent
        // once, show the cup, play the sound and play the effect exactly once.
        d1.Insurance1 = d2.Insurance1 = true;
        Frame();
        Assert.Equal(2, n);
        Assert.True(det.Cup.activeSelf && det.CheersSound.isPlaying);
        Assert.Equal(1, det.CheersEffect.plays);
        // After both drinkers are reset, the cup is expected to be hidden within 2.5.
        d1.Reset();
        d2.Reset();
        Run(2.5f);
        Assert.False(det.Cup.activeSelf);
        // With only one drinker set, the cup shows again, but n stays 2, so this path raises no
        // DrinkingEvent.
        d1.Insurance1 = true;
        Frame();
        Assert.True(det.Cup.activeSelf);
        Assert.Equal(2, n);
    }

    [Fact]
    public void DungeonPlayerMovesFourPerSecond()
    {
        var p = Add<DungeonPlayerController>();
        Input.SetKey(KeyCode.W, true);
        Input.SetKey(KeyCode.A, true);
        Run(1f);
        // Holding W and A for 1 moves the player by (-4, 4), which is 4 per second on each axis,
        // not normalised along the diagonal.
        Assert.True(Vector3.Distance(p.transform.position, new Vector3(-4, 4, 0)) < 0.01f);
    }

    [Fact]
    public void EffectButtonsFiresTrigger()
    {
        var e = Add<Effect>();
        e.ani = e.gameObject.AddComponent<Animator>();
        // buttons is expected to set the named trigger directly.
        e.buttons("Jump");
        Assert.True(e.ani.IsTriggerSet("Jump"));
    }

    [Fact]
    public void FadeSpriteFadesInOverFadeTime()
    {
        var f = Add<FadeSprite>();
        var s = Add<SpriteRenderer>();
        f.spritesToFade = new[] { s, Add<SpriteRenderer>() };
        f.fadeTime = 2f;
        Run(1f);
        // Alpha rises linearly: 0.5 at half of fadeTime 2, and exactly 1 once past it, with no
        // overshoot.
        Assert.Equal(0.5f, s.color.a, 3);
        Run(1.5f);
        Assert.Equal(1f, s.color.a);
    }

    [Fact]
    public void FanAnimatorTurnsByWayOfAnimation2()
    {
        var an = Add<Animator>();
        var f = an.gameObject.AddComponent<FanAnimatorController>();
        Frame();
        // 动画1 is the start state; each Turn moves on to 动画2, then 动画3, then back to 动画1.
        Assert.True(St(an, "动画1"));
        f.Turn();
        Frame();
        Assert.True(St(an, "动画2"));
        f.Turn();
        Run(0.4f);
        Assert.True(St(an, "动画3"));
        f.Turn();
        Run(0.4f);
        Assert.True(St(an, "动画1"));
        f.Turn();
        Run(0.4f);
        // ResetToInitialAnimation returns to 动画1 from whatever state the animator is in.
        f.ResetToInitialAnimation();
        Frame();
        Assert.True(St(an, "动画1"));
    }

    [Fact]
    public void FanControllerSwitchesWithCooldown()
    {
        var f = Add<FanController>();
        GameObject w1 = f.WindDirection1 = Go(), w2 = f.WindDirection2 = Go();
        f.cooldownTime = 1f;
        Frame();
        Assert.True(w1.activeSelf && !w2.activeSelf);
        f.SwitchDirection();
        // The second, immediate switch falls inside the 1 s cooldown and is dropped.
        f.SwitchDirection();
        Assert.True(!w1.activeSelf && w2.activeSelf);
        Run(1.1f);
        f.SwitchDirection();
        Assert.True(w1.activeSelf && !w2.activeSelf);
        // With reverse set, ResetDirection starts from WindDirection2 instead of WindDirection1.
        f.reverse = true;
        f.ResetDirection();
        Assert.True(!w1.activeSelf && w2.activeSelf);
        f.SwitchDirection();
        Assert.True(w1.activeSelf);
    }

    [Fact]
    public void FollowObjectStaysOnTarget()
    {
        var f = Add<FollowObject>();
        f.targetObject = Go().transform;
        f.targetObject.position = new Vector3(3, 4, 0);
        // One Frame is enough to copy the target position exactly.
        Frame();
        Assert.Equal(new Vector3(3, 4, 0), f.transform.position);
    }

    [Fact]
    public void FootprintGrowsShrinksRestsAfterDelay()
    {
        var f = Add<FootprintEffect>();
        f.initialSize = f.changePeriod = f.changeCooldown = f.delay = 1f;
        f.minSize = 0.5f;
        f.maxSize = 2f;
        // Expected x scales, sampled in the middle of each 1 s block with tolerance 0.15, between
        // minSize 0.5 and maxSize 2.
        float[] want = { 1f, 1.5f, 1.25f, 0.5f, 1.5f };
        foreach (float w in want)
        {
            Run(0.5f);
            Assert.Equal(w, f.transform.localScale.x, 0.15f);
            Run(0.5f);
        }
    }

    [Fact]
    public void GamepadButtonFiresOnPressAndRepeatsWhileHeld()
    {
        var g = Add<GamepadButtonEvent>();
        g.allowButtonHold = true;
        int n = 0;
        g.onButtonPressed.AddListener(() => n++);
        Input.SetKey(KeyCode.JoystickButton2, true);
        // The first press fires at once; while the button is held, the repeat comes between 0.4
        // and 0.6 later; after release no more repeats come.
        Frame();
        Assert.Equal(1, n);
        Frame();
        Run(0.4f);
        Assert.Equal(1, n);
        Run(0.2f);
        Assert.Equal(2, n);
        Input.SetKey(KeyCode.JoystickButton2, false);
        Run(1f);
        Assert.Equal(2, n);
    }

    [Fact]
    public void HatsGeneratorSpawnsOnce()
    {
        var h = Add<HatsGenerator>();
        h.transform.position = new Vector3(2, 3, 0);
        h.hatPrefab = Add<SpriteRenderer>("hat").gameObject;
        h.GenerateHat();
        // The second GenerateHat must do nothing, and the single hat sits at the generator's (2,
        // 3, 0).
        h.GenerateHat();
        // The prefab carries a SpriteRenderer itself, so it is left out of the count.
        var hats = Object.FindObjectsOfType<SpriteRenderer>().Where(s => s.gameObject != h.hatPrefab).ToArray();
        Assert.Single(hats);
        Assert.Equal(new Vector3(2, 3, 0), hats[0].transform.position);
    }

    [Fact]
    public void InflateBalloonScalesOverTime()
    {
        var b = Add<InflateBalloon>();
        b.minSize = 1f;
        b.maxSize = 3f;
        b.inflateTime = 2f;
        Run(1f);
        // Linear growth: at half of inflateTime 2 the y scale is midway between 1 and 3, which is
        // 2; after the end every axis is exactly 3.
        Assert.Equal(2f, b.transform.localScale.y, 3);
        Run(2f);
        Assert.Equal(Vector3.one * 3f, b.transform.localScale);
    }

    [Fact]
    public void LayerEventSettingNegativeIsMinusOne()
    {
        Assert.Equal(5, new LayerEventSetting { layerID = 5 }.GetLayerID());
        // Any negative layerID maps to -1, and non-negative values pass through unchanged.
        Assert.Equal(-1, new LayerEventSetting { layerID = -4 }.GetLayerID());
    }

    [Fact]
    public void PatrolRunsToOtherPointWithCooldown()
    {
        var an = Add<Animator>();
        var go = an.gameObject;
        var src = go.AddComponent<AudioSource>();
        var p = go.AddComponent<PatrolScript>();
        (p.point1, p.point2, p.speed, p.animator, p.cooldownTime) = (Go(), Go(), 2f, an, 4f);
        p.point2.transform.position = new Vector3(4, 0, 0);
        (p.animation1, p.animation2, p.animation3) = ("Idle", "Go", "Run");
        p.body = Add<SpriteRenderer>();
        p.runningEffect = Go();
        p.runningSound = new AudioClip();
        int e1 = 0, e2 = 0;
        p.event1.AddListener(() => e1++);
        p.event2.AddListener(() => e2++);
        Frame();
        p.Patrol();
        Frame();
        // Patrol raises event1 at once; on the next frame runningSound plays and animation2 is
        // shown.
        Assert.True(e1 == 1 && src.isPlaying && src.clip == p.runningSound && St(an, "Go"));
        Run(0.5f);
        // By 0.5 the run animation has started, but x is still under 0.1, so movement waits for
        // it.
        Assert.True(St(an, "Run") && p.transform.position.x < 0.1f);
        Run(2.2f);
        // Distance 4 at speed 2 takes 2, which finishes within the 2.7 total.
        Assert.True(Vector3.Distance(p.transform.position, p.point2.transform.position) < 0.002f);
        Assert.True(!src.isPlaying && !p.runningEffect.activeSelf && St(an, "Idle"));
        // The call at 2.7 after the first Patrol is rejected and the one at 4.2 accepted, which
        // fits cooldownTime 4; the return trip raises event2 and flips the body.
        p.Patrol();
        Assert.Equal(0, e2);
        Run(1.5f);
        p.Patrol();
        Assert.True(e2 == 1 && p.body.flipX);
    }

    [Fact]
    public void ProvokableSpinsForDurationThenStops()
    {
        var rb = Add<Rigidbody2D>();
        var p = rb.gameObject.AddComponent<Provokable>();
        p.舞技 = true;
        p.舞者 = Go();
        Frame();
        rb.velocity = new Vector2(3, 0);
        p.Provoke();
        // Provoke zeroes the velocity immediately, without a Frame.
        Assert.Equal(Vector2.zero, rb.velocity);
        for (int i = 0; i < 10; i++) Frame();
        // 144 degrees over ten frames is 14.4 degrees per Frame.
        Assert.Equal(144f, p.舞者.transform.eulerAngles.z, 0.1f);
        Run(3f);
        var r = p.舞者.transform.rotation;
        Frame();
        // Once the spin duration has passed, the rotation stays fixed.
        Assert.Equal(r, p.舞者.transform.rotation);
        p.舞技 = false;
        p.Provoke();
        Run(3.1f);
        // With 舞技 false, the dancer's rotation is expected back at identity, so the earlier spin
        // angle is undone.
        Assert.Equal(Quaternion.identity, p.舞者.transform.rotation);
    }
}
