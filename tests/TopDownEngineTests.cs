/*
 * Tests additions to the TopDownEngine and MoreMountains tools: a homing projectile, a wind zone
 * that skips dashing characters, contact kills, touch events, weapon cooldown bars, weapon
 * permissions and sound volume. Bar connects a character, a weapon handler and a progress bar
 * through MMEventManager weapon-state events and a camera event.
 */
using System.Collections.Generic;
using MoreMountains.Tools;
using MoreMountains.TopDownEngine;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;

public class TopDownEngineTests : SceneTest
{
    [Fact]
    public void MagneticProjectileFliesThenHomesOnTarget()
    {
        var go = Go("p");
        go.SetActive(false);
        go.AddComponent<Rigidbody2D>();
        var p = go.AddComponent<MagneticProjectile2D>();
        p.Speed = 50; p.MagneticSpeed = 50; p.DetectionRange = 5; p.DetectionDelay = 0.5f; p.TargetTag = "Player";
        var t = Go("t", "Player").transform;
        t.gameObject.AddComponent<BoxCollider2D>();
        t.position = new Vector3(0, 3, 0);
        go.SetActive(true);
        Run(0.4f);
        // Before the 0.5 s detection delay the projectile only flies straight, here to x 2. After
        // the delay it homes on the Player 3 units up.
        Assert.Equal(2f, go.transform.position.x, 3);
        Run(1f);
        Assert.True(Vector3.Distance(go.transform.position, t.position) < 0.2f);
    }

    [Fact]
    public void WindZonePushesTaggedBodiesButNotDashing()
    {
        var zone = Add<MoreMountains.TopDownEngine.WindZoneController>("zone");
        zone.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
        zone.windDirection = Vector2.right; zone.windForce = 1; zone.affectedTags = new[] { "Player" };
        var dash = Add<CharacterDash2D>("c");
        var body = dash.gameObject.AddComponent<Rigidbody2D>();
        dash.gameObject.tag = "Player";
        dash.gameObject.AddComponent<BoxCollider2D>();
        dash.DashDuration = 1;
        dash.DashStart();
        Run(0.1f);
        // The wind adds nothing during the 1 s dash. Afterwards a force of 1 is expected to have
        // built up 0.08 of x velocity.
        Assert.Equal(0f, body.velocity.x);
        Run(1f);
        Assert.Equal(0.08f, body.velocity.x, 3);
    }

    [Fact]
    public void KillScriptKillsAfterContactAndDelay()
    {
        var k = Add<KillScript>("k");
        k.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
        var h = Add<Health>("t");
        h.gameObject.AddComponent<BoxCollider2D>();
        h.gameObject.AddComponent<Rigidbody2D>();
        k.targets.Add(h.gameObject);
        k.contactTime = 0.1f; k.delayTime = 0.5f;
        float seen = -1;
        k.onKill.AddListener(t => seen = t.GetComponent<Health>().CurrentHealth);
        // Health starts at 10 and is untouched at 0.5 s. By 0.8 s the contact time plus delay, 0.6
        // s, has passed and health is 0. onKill saw 10, so the event runs before the kill.
        Run(0.5f);
        Assert.Equal(10f, h.CurrentHealth);
        Run(0.3f);
        Assert.Equal(0f, h.CurrentHealth);
        Assert.Equal(10f, seen);
    }

    [Fact]
    public void TriggerEventOnTouchFiresForDamageOnTouch()
    {
        var t = Add<TriggerEventOnTouch>();
        t.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
        int n = 0;
        t.Events = new[] { new UnityEvent(), new UnityEvent() };
        foreach (var e in t.Events) e.AddListener(() => n++);
        Add<BoxCollider2D>("plain").gameObject.AddComponent<Rigidbody2D>();
        Frame();
        // A plain body entering fires nothing. One carrying DamageOnTouch fires both events once
        // each, so n is 2.
        Assert.Equal(0, n);
        Add<BoxCollider2D>("hit").gameObject.AddComponent<DamageOnTouch>().gameObject.AddComponent<Rigidbody2D>();
        Frame();
        Assert.Equal(2, n);
    }

    /// <summary>
    /// WeaponUse is raised both before and after the SetTargetCharacter camera event and a frame.
    /// One of them therefore reaches the bar after it is bound to the character.
    /// </summary>
    MMProgressBar Bar<TBar, THandle>(Weapon w) where TBar : MonoBehaviour where THandle : CharacterHandleWeapon
    {
        var c = Add<Character>("c");
        c.gameObject.AddComponent<THandle>().CurrentWeapon = w;
        var bar = Add<MMProgressBar>("bar");
        var cool = bar.gameObject.AddComponent<TBar>();
        MMEventManager.TriggerEvent(new MMStateChangeEvent<Weapon.WeaponStates>(w.gameObject, Weapon.WeaponStates.WeaponUse));
        MMCameraEvent.Trigger(MMCameraEventTypes.SetTargetCharacter, c);
        Frame();
        MMEventManager.TriggerEvent(new MMStateChangeEvent<Weapon.WeaponStates>(w.gameObject, Weapon.WeaponStates.WeaponUse));
        return bar;
    }

    [Fact]
    public void WeaponCooldownBarFillsOverCooldown()
    {
        var w = Add<Weapon>("w");
        w.TimeBetweenUses = 0.5f;
        var bar = Bar<WeaponCooldownProgressBar, CharacterHandleWeapon>(w);
        Run(0.3f);
        // 0.3 s of a 0.5 s cooldown is 0.6 progress. At 0.6 s the bar reads 1 and its component is
        // disabled. A later WeaponUse with no current weapon leaves it disabled.
        Assert.Equal(0.6f, bar.BarProgress, 3);
        Run(0.3f);
        Assert.Equal(1f, bar.BarProgress);
        Assert.False(bar.GetComponent<WeaponCooldownProgressBar>().enabled);
        Object.FindObjectOfType<CharacterHandleWeapon>().CurrentWeapon = null;
        MMEventManager.TriggerEvent(new MMStateChangeEvent<Weapon.WeaponStates>(w.gameObject, Weapon.WeaponStates.WeaponUse));
        Assert.False(bar.GetComponent<WeaponCooldownProgressBar>().enabled);
    }

    [Fact]
    public void SecondaryCooldownBarCountsBurst()
    {
        var w = Add<Weapon>("w");
        w.TimeBetweenUses = 0.5f; w.UseBurstMode = true;
        var bar = Bar<SecondaryWeaponCooldownProgressBar, CharacterHandleSecondaryWeapon>(w);
        Run(0.42f);
        // In burst mode 0.42 s is expected to read 0.6, not the 0.84 that 0.42 / 0.5 would give.
        Assert.Equal(0.6f, bar.BarProgress, 3);
        Object.FindObjectOfType<CharacterHandleSecondaryWeapon>().CurrentWeapon = null;
        MMEventManager.TriggerEvent(new MMStateChangeEvent<Weapon.WeaponStates>(w.gameObject, Weapon.WeaponStates.WeaponUse));
    }

    [Fact]
    public void WeaponPermissionControllerPermitsChosenWeapon()
    {
        var p = Go("p", "Player");
        var first = p.AddComponent<CharacterHandleWeapon>();
        var second = p.AddComponent<CharacterHandleSecondaryWeapon>();
        first.AbilityPermitted = second.AbilityPermitted = false;
        var c = Add<WeaponPermissionController>();
        c.weaponType = WeaponPermissionController.WeaponType.CharacterHandleSecondaryWeapon;
        // Only the handler chosen by weaponType is permitted on the Player object, and the other
        // stays off.
        c.Permit();
        Assert.True(second.AbilityPermitted && !first.AbilityPermitted);
    }

    [Fact]
    public void VolumeControlSetsTrackVolume()
    {
        var v = Add<VolumeControl>();
        v.soundManager = Add<MMSoundManager>();
        v.volumeSlider = Add<Slider>();
        v.volumeSlider.value = 0.3f;
        v.controlTarget = VolumeControl.ControlTarget.Music;
        v.AdjustVolume();
        // The slider value of 0.3 goes to the Music track only, and Sfx keeps 1.
        Assert.Equal(0.3f, v.soundManager.GetTrackVolume(MMSoundManager.MMSoundManagerTracks.Music));
        Assert.Equal(1f, v.soundManager.GetTrackVolume(MMSoundManager.MMSoundManagerTracks.Sfx));
    }
}
