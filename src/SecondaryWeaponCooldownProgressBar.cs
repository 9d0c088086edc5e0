/*
 * Fills an MMProgressBar from 0 to 1 over a secondary weapon's cooldown after each use. A camera
 * event that sets the target character picks up that character's CharacterHandleSecondaryWeapon. A
 * state event for its current weapon entering WeaponUse computes the cooldown and enables this
 * component, and Update advances the fill until the cooldown has passed, then disables itself.
 * Listening is tied to Awake and OnDestroy, so events arrive even while the component is disabled.
 */
using UnityEngine;
using MoreMountains.Tools;
using MoreMountains.TopDownEngine;

public class SecondaryWeaponCooldownProgressBar : MonoBehaviour, MMEventListener<MMStateChangeEvent<Weapon.WeaponStates>>, MMEventListener<MMCameraEvent>
{
    [SerializeField] private float _counter;
    [SerializeField] private float _cooldown;
    [SerializeField] private MMProgressBar _progressBar;
    [SerializeField] private CharacterHandleSecondaryWeapon _player;

    void Awake()
    {
        _progressBar = GetComponent<MMProgressBar>();
        EventRegister.MMEventStartListening(this as MMEventListener<MMStateChangeEvent<Weapon.WeaponStates>>);
        EventRegister.MMEventStartListening(this as MMEventListener<MMCameraEvent>);
    }

    void OnDestroy()
    {
        EventRegister.MMEventStopListening(this as MMEventListener<MMStateChangeEvent<Weapon.WeaponStates>>);
        EventRegister.MMEventStopListening(this as MMEventListener<MMCameraEvent>);
    }

    public void OnMMEvent(MMStateChangeEvent<Weapon.WeaponStates> weaponStateChangeEvent)
    {
        Weapon currentWeapon = (_player != null) ? _player.CurrentWeapon : null;
        // Only WeaponUse of the current secondary weapon starts the bar; before a camera event has
        // set _player, or without a secondary weapon, nothing does.
        if (currentWeapon == null || weaponStateChangeEvent.Target != currentWeapon.gameObject || weaponStateChangeEvent.NewState != Weapon.WeaponStates.WeaponUse)
        {
            return;
        }

        // Example: TimeBetweenUses 1 and a burst of 3 shots 0.2 s apart give 1 + 2 × 0.2 = 1.4 s;
        // without burst mode the cooldown is TimeBetweenUses alone.
        _cooldown = (currentWeapon.TimeBetweenUses + (currentWeapon.UseBurstMode ? (currentWeapon.BurstLength - 1) * currentWeapon.BurstTimeBetweenShots : 0));
        this.enabled = true;
    }

    public void OnMMEvent(MMCameraEvent cameraEvent)
    {
        if (cameraEvent.EventType != MMCameraEventTypes.SetTargetCharacter)
        {
            return;
        }

        _player = cameraEvent.TargetCharacter.FindAbility<CharacterHandleSecondaryWeapon>();
        this.enabled = _player.CurrentWeapon != null;
    }

    void Update()
    {
        _counter += Time.deltaTime;
        // Lerp clamps its t, so the bar stays at 1 even when the last frame overshoots the
        // cooldown.
        _progressBar.SetBar01(Mathf.Lerp(0f, 1f, (_counter / _cooldown)));

        if (_counter < _cooldown)
        {
            return;
        }

        // The counter resets only here, so a new use during a cooldown continues from the current
        // count with the new cooldown.
        _counter = 0;
        this.enabled = false;
    }
}
