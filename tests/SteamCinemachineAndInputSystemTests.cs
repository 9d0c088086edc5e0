/*
 * Tests components that link the game to Steam achievements, Cinemachine camera settings and Input
 * System devices. Steam effects are observed through SteamManager.Initialized and the
 * SteamUserStats.Stored list. Device tests add and remove a Gamepad and expect each component to
 * switch its prompts, reticles or aim control between the gamepad and mouse forms.
 */
using Cinemachine;
using Steamworks;
using UnityEngine;
using UnityEngine.InputSystem;
using MoreMountains.TopDownEngine;
using Xunit;

public class SteamCinemachineAndInputSystemTests : SceneTest
{
    [Fact]
    public void AchievementManagerSetsAndStoresOnlyWithSteam()
    {
        var m = Add<AchievementManager>();
        // While SteamManager.Initialized is false, "A" is dropped rather than queued, so only "B"
        // reaches Stored.
        m.UnlockAchievement("A");
        SteamManager.Initialized = true;
        m.UnlockAchievement("B");
        Assert.Equal(new[] { "B" }, SteamUserStats.Stored);
    }

    [Fact]
    public void SteamStatsInitUnlocksAfterStatsArrive()
    {
        SteamManager.Initialized = true;
        var s = Add<SteamStatsInit>();
        Frame();
        // "A" is unlocked before any SteamManager exists and is not stored. Adding one and running
        // a frame lets the stats arrive, after which "B" is stored.
        s.UnlockAchievement("A");
        Add<SteamManager>();
        Frame();
        s.UnlockAchievement("B");
        Assert.Equal(new[] { "B" }, SteamUserStats.Stored);
    }

    [Fact]
    public void CameraSpeedControllerSetsBlendTime()
    {
        var c = Add<CameraSpeedController>();
        c.cinemachineBrain = Add<CinemachineBrain>();
        c.Accelerate();
        // Accelerate sets a 2 s default blend and Decelerate sets an 8 s one.
        Assert.Equal(2f, c.cinemachineBrain.m_DefaultBlend.m_Time);
        c.Decelerate();
        Assert.Equal(8f, c.cinemachineBrain.m_DefaultBlend.m_Time);
    }

    [Fact]
    public void CameraZoomControllerZoomsByPlayerDistance()
    {
        var cam = Add<CinemachineVirtualCamera>();
        var zoom = cam.gameObject.AddComponent<CameraZoomController>();
        zoom.referencePosition = Go("ref").transform;
        Frame();
        Go("p", "Player").transform.position = new Vector3(6, 0, 0);
        Run(1f);
        // With the player 6 units from the reference point, the orthographic size is expected to
        // reach 7.5 after a second.
        Assert.Equal(7.5f, cam.m_Lens.OrthographicSize, 3);
    }

    [Fact]
    public void InputBasedPlacerShowsPromptOfDevice()
    {
        var p = Add<InputBasedPlacer>();
        p.objectToPlaceMouse = Go("m");
        p.objectToPlaceGamepad = Go("g");
        p.objectToPlaceGamepad.SetActive(false);
        Frame();
        InputSystem.AddDevice<Gamepad>();
        // The first call made with a gamepad connected shows the gamepad object.
        p.TriggerShow(1f);
        Assert.True(p.objectToPlaceGamepad.activeSelf);
        Run(1.1f);
        p.TriggerShow(1f);
        Assert.False(p.objectToPlaceGamepad.activeSelf);
    }

    [Fact]
    public void InputPromptControllerFollowsGamepad()
    {
        var go = Go();
        go.SetActive(false);
        var c = go.AddComponent<InputPromptController>();
        c.Prompt1 = Go("1");
        c.Prompt2 = Go("2");
        go.SetActive(true);
        Frame();
        var pad = InputSystem.AddDevice<Gamepad>();
        // The prompts switch on AddDevice and RemoveDevice with no frame in between, so the
        // controller reacts to device-change notifications.
        Assert.True(c.Prompt2.activeSelf && !c.Prompt1.activeSelf);
        InputSystem.RemoveDevice(pad);
        Assert.True(c.Prompt1.activeSelf && !c.Prompt2.activeSelf);
    }

    [Fact]
    public void DeviceInputControllerSwapsReticles()
    {
        var aim = Add<WeaponAim2D>();
        var scene = aim.gameObject.AddComponent<SceneReticleController>();
        aim.gameObject.AddComponent<DeviceInputController>();
        var pad = InputSystem.AddDevice<Gamepad>();
        Frame();
        // With a gamepad connected, the scene reticle shows and the weapon's own reticle hides.
        // Removing the pad reverses both.
        Assert.True(scene.ShowReticle && !aim.DisplayReticle);
        InputSystem.RemoveDevice(pad);
        Frame();
        Assert.True(!scene.ShowReticle && aim.DisplayReticle);
    }

    [Fact]
    public void WeaponAimDeviceOverrideSetsAimControl()
    {
        var aim = Add<WeaponAim>();
        aim.gameObject.AddComponent<WeaponAimDeviceOverride>();
        var pad = InputSystem.AddDevice<Gamepad>();
        aim.AimControl = WeaponAim.AimControls.Mouse;
        Frame();
        // AimControl is SecondaryMovement while a gamepad is present and returns to Mouse, the
        // value set before, once it is removed.
        Assert.Equal(WeaponAim.AimControls.SecondaryMovement, aim.AimControl);
        InputSystem.RemoveDevice(pad);
        Frame();
        Assert.Equal(WeaponAim.AimControls.Mouse, aim.AimControl);
    }
}
