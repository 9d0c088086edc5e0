/*
 * Tests 2D sight, overlap and movement behaviour on the host's physics. The subjects are a balloon
 * turned by wind fans, a chasing bomber, detection blocked by walls, sorting against nearby
 * sprites, a monk that cycles events, and two bosses firing bullets. Walls are boxes from
 * TriggerAndCollisionTests.Box on layer 9, which the obstacleLayers masks select, and fans and
 * wind zones sit on layer 8.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Physics 2D queries (line of sight, overlaps, layers) and bodies moved by velocity.
public class SightAndBulletTests : SceneTest
{
    /// <summary>
    /// Instantiate names copies as the prefab name plus "(Clone)", so this matches spawned bullets
    /// but not the prefab itself.
    /// </summary>
    static Rigidbody2D[] Clones(string name) => Object.FindObjectsOfType<Rigidbody2D>().Where(r => r.name == name + "(Clone)").ToArray();

    [Fact]
    public void BallonTurnTurnsAtWindLayerFan()
    {
        var b = Add<BallonTurn>();
        b.fanDirections = new[] { Vector2.up };
        // Only the fan on layer 8 matches the mask. Its 0.5 box spans x 0.75 to 1.25, so the
        // balloon should stop near that edge, between x 0.7 and 0.8, and then rise.
        b.windLayer = 1 << 8;
        TriggerAndCollisionTests.Box("fan", 1, 0, true, 8).size = new Vector2(0.5f, 0.5f);
        TriggerAndCollisionTests.Box("wall", 0.5f, 0);
        Run(1.5f);
        Assert.InRange(b.transform.position.x, 0.7f, 0.8f);
        Assert.True(b.transform.position.y > 0.5f);
    }

    Boomer Boomer()
    {
        var b = Add<Boomer>();
        b.bomb = Go("bomb");
        b.alert1 = Go("a1");
        b.alert2 = Go("a2");
        b.body = b.gameObject.AddComponent<SpriteRenderer>();
        b.targetTag = "Player";
        b.chaseSpeed = 2;
        b.detectionDistance = 5;
        b.explosionDistance = 0.5f;
        b.delay = 3;
        // Colliders on layer 9 block the line of sight to the target.
        b.obstacleLayers = 1 << 9;
        return b;
    }

    [Fact]
    public void BoomerChasesInSightThenExplodes()
    {
        var b = Boomer();
        int spawns = 0;
        b.event1 = new[] { new UnityEngine.Events.UnityEvent() };
        b.event1[0].AddListener(() => spawns++);
        Go("p", "Player").transform.position = new Vector3(3, 0, 0);
        var wall = TriggerAndCollisionTests.Box("wall", 1.5f, 0, false, 9);
        // With the layer 9 wall between the boomer and the player 3 units away, no alert shows.
        // Once the wall's collider is disabled, the boomer sees the player, shows alert1, starts
        // moving and raises event1 exactly once.
        Run(0.2f);
        Assert.False(b.alert1.activeSelf);
        wall.enabled = false;
        Run(0.2f);
        Assert.True(b.alert1.activeSelf && b.transform.position.x > 0.2f);
        Assert.Equal(1, spawns);
        // alert2 is up 1.4 s after the sighting, and by 3.4 s, past the 3 s delay, the bomb is
        // active.
        Run(1.2f);
        Assert.True(b.alert2.activeSelf);
        Run(2f);
        Assert.True(b.bomb.activeSelf);
    }

    [Fact]
    public void BoomerStopsOnLeavingWindLayer()
    {
        var b = Boomer();
        var rb = b.gameObject.AddComponent<Rigidbody2D>();
        b.gameObject.AddComponent<BoxCollider2D>();
        // The calm box on layer 0 lies inside the larger wind box on layer 8. Moving right at 2,
        // the boomer's own 1-unit box leaves the wind box edge at x 1.5 when its centre reaches x
        // 2, where it should stop dead.
        TriggerAndCollisionTests.Box("calm", 0, 0, true).size = new Vector2(2, 2);
        TriggerAndCollisionTests.Box("wind", 0, 0, true, 8).size = new Vector2(3, 3);
        rb.velocity = new Vector2(2, 0);
        Run(1.5f);
        Assert.Equal(Vector2.zero, rb.velocity);
        Assert.InRange(b.transform.position.x, 1.9f, 2.1f);
    }

    [Fact]
    public void DetectionAIDetectsUnlessObstacleLayerBlocks()
    {
        var ai = Add<DetectionAI>();
        ai.targetTag = "Player";
        ai.distance = 5;
        ai.obstacleLayers = 1 << 9;
        int n = 0;
        ai.onDetect.AddListener(() => n++);
        Go("p", "Player").transform.position = new Vector3(3, 0, 0);
        var wall = TriggerAndCollisionTests.Box("wall", 1.5f, 0);
        Frame();
        // On layer 0 the wall is outside the mask, so the first frame detects (n=1). On layer 9 it
        // blocks the second frame, and disabling it lets the third frame detect (n=2).
        wall.gameObject.layer = 9;
        Frame();
        Assert.Equal(1, n);
        wall.enabled = false;
        Frame();
        Assert.Equal(2, n);
    }

    [Fact]
    public void DynamicCharacterSortingGoesBeforeNearbyHigherSprite()
    {
        var c = TriggerAndCollisionTests.Box("c", 0, 0).gameObject;
        var r = c.AddComponent<SpriteRenderer>();
        c.AddComponent<DynamicCharacterSorting>();
        // The box at (0.5, 0.5) overlaps the character and has order 500, so the character's order
        // becomes 501. The box at x 5 is too far to count.
        TriggerAndCollisionTests.Box("o", 0.5f, 0.5f).gameObject.AddComponent<SpriteRenderer>().sortingOrder = 500;
        TriggerAndCollisionTests.Box("far", 5, 0).gameObject.AddComponent<SpriteRenderer>();
        Frame();
        Assert.Equal(501, r.sortingOrder);
    }

    [Fact]
    public void FunnyMonkRunsEventsOnClearSight()
    {
        var go = Go("monk");
        // The object stays inactive until every field is set, so the component's start-up sees
        // them all.
        go.SetActive(false);
        var m = go.AddComponent<FunnyMonk>();
        m.targetTag = "Player";
        m.distance = 5;
        m.obstacleLayers = 1 << 9;
        m.cooldownTime = m.warningTime = m.killingTime = 0.5f;
        m.warningIndicator = Go("warn");
        string log = "";
        m.event1.AddListener(() => log += 1);
        m.event2.AddListener(() => log += 2);
        m.event3.AddListener(() => log += 3);
        Go("p", "Player").transform.position = new Vector3(2, 0, 0);
        var wall = TriggerAndCollisionTests.Box("wall", 1, 0, false, 9);
        go.SetActive(true);
        Run(1f);
        wall.enabled = false;
        // The wall blocks the first second. After it is disabled and PauseRunning is called,
        // event3 comes first, then event1 with the warning shown, then event2 as it hides, then
        // event3 again.
        m.PauseRunning();
        Run(1.9f);
        Assert.Equal("3", log);
        Run(0.7f);
        Assert.True(log == "31" && m.warningIndicator.activeSelf);
        Run(0.5f);
        Assert.True(log == "312" && !m.warningIndicator.activeSelf);
        Run(0.5f);
        Assert.Equal("3123", log);
    }

    [Fact]
    public void GhostBoss1FiresRingOfMovingBullets()
    {
        var g = Add<GhostBoss1>();
        // The four targets and the launch point are all the boss at the origin, so a bullet's
        // magnitude is its distance from the boss.
        g.targets = new[] { g.transform, g.transform, g.transform, g.transform };
        g.intervalTime = 0.5f;
        g.warning = Go("w");
        g.launchPoint = g.transform;
        g.bulletPrefab = Add<Rigidbody2D>("b").gameObject;
        g.animator = g.gameObject.AddComponent<Animator>();
        g.animationStates = new[] { "a", "b", "c" };
        Run(1.4f);
        Assert.True(g.warning.activeSelf);
        Run(0.4f);
        // A ring of 8 bullets is expected, each already 1.5 to 3.5 units out, which shows they
        // move after spawning.
        Assert.Equal(8, Clones("b").Length);
        Assert.All(Clones("b"), r => Assert.InRange(r.position.magnitude, 1.5f, 3.5f));
    }

    GhostBoss2 Boss2()
    {
        var g = Add<GhostBoss2>();
        g.targets = new[] { g.transform, g.transform, g.transform, g.transform };
        // The interval and play time are both 0.5 s, and the four new launch points are one
        // transform at (0, 2).
        g.intervalTime = g.playTime = 0.5f;
        g.warning = Go("w");
        g.launchPoint = g.transform;
        g.bulletPrefab = Add<Rigidbody2D>("b").gameObject;
        g.bulletPrefab2 = Add<Rigidbody2D>("b2").gameObject;
        var p = Go("lp").transform;
        p.position = new Vector3(0, 2, 0);
        g.launchPointsNew = new[] { p, p, p, p };
        g.animator = g.gameObject.AddComponent<Animator>();
        g.animationStates = new[] { "a", "b", "c" };
        return g;
    }

    [Fact]
    public void GhostBoss2AlternatesStillAndMovingBullets()
    {
        Boss2();
        Run(1.6f);
        // The first pattern places four b2 bullets that stay at (0, 2). Only later does the moving
        // ring of 8 b bullets appear, 1 to 3 units from the origin.
        Assert.Equal(4, Clones("b2").Count(r => r.position == new Vector2(0, 2)));
        Assert.Empty(Clones("b"));
        Run(2.1f);
        Assert.Equal(8, Clones("b").Length);
        Assert.All(Clones("b"), r => Assert.InRange(r.position.magnitude, 1f, 3f));
    }

    [Fact]
    public void GhostBoss2FiresEvent1OnFourthCountedPause()
    {
        var g = Boss2();
        // A 99 s interval puts the timed pattern beyond the test's run, so only the PauseMovement
        // calls advance.
        g.intervalTime = 99;
        int n = 0;
        g.event1.AddListener(() => n++);
        g.AllowCounting();
        for (int i = 0; i < 4; i++)
        {
            Assert.Equal(0, n);
            g.PauseMovement();
            Run(2.1f);
        }
        // Four counted pauses raise event1 once, and a fifth pause after DisallowCounting adds
        // nothing.
        g.DisallowCounting();
        g.PauseMovement();
        Run(2.1f);
        Assert.Equal(1, n);
    }
}
