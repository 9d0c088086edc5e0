/*
 * Fills a progress bar across a weapon's cooldown. When the current player weapon enters
 * WeaponUse, the cooldown is computed and the component is enabled, so Update grows the bar until
 * the counter reaches the cooldown and then disables itself. A camera event that sets a new target
 * character supplies the weapon handler.
 */
using MoreMountains.Tools;
using MoreMountains.TopDownEngine;
using UnityEngine;

public class WeaponCooldownProgressBar : MonoBehaviour, MMEventListener<MMStateChangeEvent<Weapon.WeaponStates>>, MMEventListener<MMCameraEvent>
{
	[SerializeField] private float _counter;
	[SerializeField] private float _cooldown;
	[SerializeField] private MMProgressBar _progressBar;
	[SerializeField] private CharacterHandleWeapon _player;

	private void Awake()
	{
		_progressBar = GetComponent<MMProgressBar>();
		// Listening starts in Awake and ends in OnDestroy, so events still arrive while the
		// component is disabled and can re-enable it.
		this.MMEventStartListening<MMStateChangeEvent<Weapon.WeaponStates>>();
		this.MMEventStartListening<MMCameraEvent>();
	}

	private void OnDestroy()
	{
		this.MMEventStopListening<MMStateChangeEvent<Weapon.WeaponStates>>();
		this.MMEventStopListening<MMCameraEvent>();
	}

	public void OnMMEvent(MMStateChangeEvent<Weapon.WeaponStates> weaponStateChangeEvent)
	{
		Weapon weapon = _player != null ? _player.CurrentWeapon : null;
		// Equivalent to: there is a current weapon, the event targets it and its new state is WeaponUse.
		if (!(weapon == null || weaponStateChangeEvent.Target != weapon.gameObject || weaponStateChangeEvent.NewState != Weapon.WeaponStates.WeaponUse))
		{
			_cooldown = weapon.TimeBetweenUses +
			            (weapon.UseBurstMode ? (weapon.BurstLength - 1) * weapon.BurstTimeBetweenShots : 0f);
			enabled = true;
		}	
	}

	public void OnMMEvent(MMCameraEvent cameraEvent)
	{
		if (cameraEvent.EventType != MMCameraEventTypes.SetTargetCharacter) return;
		_player = cameraEvent.TargetCharacter.FindAbility<CharacterHandleWeapon>();
		// The bar stays idle when the new character holds no weapon.
		enabled = _player.CurrentWeapon != null;
	}

	private void Update()
	{
		_counter += Time.deltaTime;
		// Lerp clamps the ratio, so the bar stays at 1 even when the counter overshoots on the
		// last frame.
		_progressBar.SetBar01(Mathf.Lerp(0, 1, _counter / _cooldown));
		if (_counter < _cooldown) return;
		// The counter resets, so the next weapon use fills the bar again from empty.
		_counter = 0;
		enabled = false;
	}
}
