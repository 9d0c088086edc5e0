/*
 * Tests components driven by 2D and 3D trigger and collision messages: tag detection, ignoring
 * tagged colliders, bouncing bullets, exit, kill and teleport zones, wind, player movement and a
 * wine sprayer. Box makes the colliders most of these tests build on, and SightAndBulletTests uses
 * it too. Hits counts the collisions that reach its object.
 */
using UnityEngine;
using Xunit;

// Physics 2D messages: triggers, collisions, bodies.
public class TriggerAndCollisionTests : SceneTest
{
    /// <summary>
    /// Puts a BoxCollider2D on a new object at (x, y) with its trigger flag and layer set. layer is
    /// a layer index, not a mask.
    /// </summary>
    internal static BoxCollider2D Box(string name, float x, float y, bool trigger = false, int layer = 0)
    {
        var b = new GameObject(name).AddComponent<BoxCollider2D>();
        b.transform.position = new Vector3(x, y, 0);
        b.isTrigger = trigger;
        b.gameObject.layer = layer;
        return b;
    }

    class Hits : MonoBehaviour
    {
        public int n;
        void OnCollisionEnter2D(Collision2D c) => n++;
    }

    [Fact]
    public void DetectTagInTriggerFiresOncePerEntryOfTag()
    {
        var d = Box("zone", 0, 0, true).gameObject.AddComponent<DetectTagInTrigger>();
        // Set and Get reach the component's non-public fields through reflection.
        Set(d, "targetTag", "Player");
        int n = 0;
        ((UnityEngine.Events.UnityEvent)Get(d, "onTargetDetected")).AddListener(() => n++);
        // The untagged rock rests inside the zone. The Player, moving right at 4 from x -2,
        // crosses it, and only that entry counts, once.
        Box("rock", 0, 0);
        var p = Box("p", -2, 0);
        p.gameObject.tag = "Player";
        p.gameObject.AddComponent<Rigidbody2D>().velocity = new Vector2(4, 0);
        Run(0.6f);
        Assert.Equal(1, n);
    }

    [Fact]
    public void DontTouchIgnoresTaggedColliders()
    {
        var me = Box("me", 0, 0);
        me.gameObject.AddComponent<Rigidbody2D>();
        var hits = me.gameObject.AddComponent<Hits>();
        var d = me.gameObject.AddComponent<DontTouch>();
        // The ghost and the rock are both moved onto the body. Only the rock's collision arrives,
        // since the Ghost tag is ignored.
        Set(d, "tagNameToIgnore", "Ghost");
        var ghost = Box("ghost", 5, 0);
        ghost.gameObject.tag = "Ghost";
        var rock = Box("rock", -5, 0);
        Run(0.2f);
        ghost.transform.position = rock.transform.position = Vector3.zero;
        Run(0.1f);
        Assert.Equal(1, hits.n);
    }

    [Fact]
    public void ElasticBulletBouncesThenDisables()
    {
        var b = Box("b", 0, 0).gameObject.AddComponent<ElasticBullet>();
        b.MaxBounces = 1;
        b.BounceLayers = 1 << 9;
        // Walls on layer 9 stand at x 2 and x -2, and ElasticBullet is expected to supply its own
        // Rigidbody2D. The bullet reverses to -5 at the first wall and is disabled at the next
        // contact, past MaxBounces 1.
        Box("wall", 2, 0, false, 9).size = new Vector2(1, 9);
        Box("wall2", -2, 0, false, 9).size = new Vector2(1, 9);
        var rb = b.GetComponent<Rigidbody2D>();
        rb.velocity = new Vector2(5, 0);
        Run(0.5f);
        Assert.Equal(-5f, rb.velocity.x, 3);
        Run(1f);
        Assert.False(b.gameObject.activeSelf);
    }

    [Fact]
    public void ExitTriggerDeactivatesEnemySecondAfterEntry()
    {
        Add<ExitTrigger>("exit").gameObject.AddComponent<BoxCollider>().isTrigger = true;
        var e = Add<BoxCollider>("e");
        e.gameObject.tag = "Enemy";
        e.transform.position = new Vector3(-2, 0, 0);
        // At 4 units per second from x -2, the enemy's box touches the exit box when its centre
        // reaches x -1, at 0.25 s. It is still active at 1 s and gone by 1.4 s. The untagged
        // friend stays active.
        e.gameObject.AddComponent<Rigidbody>().velocity = new Vector3(4, 0, 0);
        Add<BoxCollider>("friend").gameObject.AddComponent<Rigidbody>();
        Run(1f);
        Assert.True(e.gameObject.activeSelf);
        Run(0.4f);
        Assert.False(e.gameObject.activeSelf);
        Assert.True(GameObject.Find("friend").activeSelf);
    }

    [Fact]
    public void KillFireDisablesListedObjectOnCollision()
    {
        var water = Box("water", -2, 0);
        water.gameObject.AddComponent<Rigidbody2D>().velocity = new Vector2(5, 0);
        var rock = Box("rock", 0.5f, 0);
        // objectsToDisable lists only the water, so the moving water is disabled on hitting the
        // fire while the rock stays.
        Box("fire", 0, 0).gameObject.AddComponent<KillFire>().objectsToDisable = new[] { water.gameObject };
        Run(0.5f);
        Assert.False(water.gameObject.activeSelf);
        Assert.True(rock.gameObject.activeSelf);
    }

    [Fact]
    public void KillGraveDisablesAssignedObjectOnTaggedEntry()
    {
        var g = Box("grave", 0, 0, true).gameObject.AddComponent<KillGrave>();
        g.prefabToDisable = Go("ghost");
        // A tagged collider with no body and an untagged body both leave the ghost active. Only a
        // PrefabTag object with a Rigidbody2D disables it.
        Box("rock", 0, 0).gameObject.tag = "PrefabTag";
        Box("dust", 0, 0).gameObject.AddComponent<Rigidbody2D>();
        Frame();
        Assert.True(g.prefabToDisable.activeSelf);
        Box("p", 0, 0).gameObject.AddComponent<Rigidbody2D>().tag = "PrefabTag";
        Frame();
        Assert.False(g.prefabToDisable.activeSelf);
    }

    [Fact]
    public void PlayerMovementMovesBodyByAxes()
    {
        var m = Add<PlayerMovement>();
        m.rb = m.gameObject.AddComponent<Rigidbody2D>();
        Input.SetKey(KeyCode.D, true);
        // Holding D for 1 s should move the body about 5 units along x, with y unchanged.
        Run(1f);
        Assert.InRange(m.transform.position.x, 4.7f, 5.1f);
        Assert.Equal(0f, m.transform.position.y);
    }

    [Fact]
    public void TeleportScriptTeleportsAfterContactAndDelay()
    {
        var t = Box("zone", 0, 0, true).gameObject.AddComponent<TeleportScript>();
        var e = Box("e", 0, 0).gameObject;
        e.AddComponent<Rigidbody2D>();
        t.targets.Add(e);
        t.teleportPosition = Go("dest");
        t.teleportPosition.transform.position = new Vector3(9, 0, 0);
        t.contactTime = 0.5f;
        // Contact starts at once. The target is still at x 0 at 1.4 s and at x 9 by 1.6 s.
        Run(1.4f);
        Assert.Equal(0f, e.transform.position.x);
        Run(0.2f);
        Assert.Equal(9f, e.transform.position.x);
    }

    [Fact]
    public void WindZoneControllerPushesTaggedBodies()
    {
        var w = Box("zone", 0, 0, true).gameObject.AddComponent<WindZoneController>();
        w.windDirection = Vector2.up;
        w.windForce = 2;
        w.affectedTags = new[] { "Player" };
        var p = Box("p", 0, 0).gameObject.AddComponent<Rigidbody2D>();
        p.gameObject.tag = "Player";
        var o = Box("o", 0, 0).gameObject.AddComponent<Rigidbody2D>();
        Run(0.1f);
        // The tagged body gains 0.16 of upward velocity in 0.1 s and moves up, while the untagged
        // body keeps zero velocity.
        Assert.Equal(0.16f, p.velocity.y, 3);
        Assert.True(p.transform.position.y > 0);
        Assert.Equal(Vector2.zero, o.velocity);
    }

    [Fact]
    public void WineSprayerSpawnsWithDelayUnlessWineInside()
    {
        var s = Box("s", 0, 0, true).gameObject.AddComponent<WineSprayer>();
        s.detectionRange = s.GetComponent<BoxCollider2D>();
        s.wine = Box("wine", 50, 0, false, 8).gameObject;
        s.wine.AddComponent<Rigidbody2D>();
        s.spawnPosition = s.transform;
        s.wineLayer = 1 << 8;
        s.delay = 0.2f;
        Frame();
        // The first spray appears only after the 0.2 s delay, at the spawn point. A second spray
        // while that clone sits in the detection box adds none. Once the clone is destroyed,
        // spraying works again.
        s.SprayWine();
        Run(0.1f);
        Assert.Null(GameObject.Find("wine(Clone)"));
        Run(0.2f);
        var first = GameObject.Find("wine(Clone)");
        Assert.Equal(Vector3.zero, first.transform.position);
        s.SprayWine();
        Run(0.3f);
        Assert.Single(Object.FindObjectsOfType<BoxCollider2D>(), c => c.name == "wine(Clone)");
        Object.Destroy(first);
        Run(0.1f);
        s.SprayWine();
        Run(0.3f);
        Assert.NotNull(GameObject.Find("wine(Clone)"));
    }
}
