/*
 * Grants the player, found by the Player tag, permission to use either its primary or secondary
 * weapon ability, as chosen by weaponType. A missing player or a missing component is logged, and
 * nothing changes.
 */
using UnityEngine;
using MoreMountains.TopDownEngine;

public class WeaponPermissionController : MonoBehaviour {
    public enum WeaponType {
        CharacterHandleWeapon,
        CharacterHandleSecondaryWeapon
    }

    public WeaponType weaponType;

    public void Permit() {
        // The player is looked up on every call, so this finds whichever object carries the tag at
        // that moment; if several do, only one is returned.
        GameObject player = GameObject.FindGameObjectWithTag("Player");

        if (player == null) {
            Debug.LogError("Player not found in the scene.");
            return;
        }

        switch (weaponType) {
            case WeaponType.CharacterHandleWeapon:
                // Only the tagged object itself is searched, not its children.
                CharacterHandleWeapon weapon = player.GetComponent<CharacterHandleWeapon>();
                if (weapon != null) {
                    // This only grants permission; nothing in this class revokes it.
                    weapon.SetAbilityPermitted(true);
                }
                else {
                    Debug.LogError("CharacterHandleWeapon component not found on the player.");
                }
                break;

            case WeaponType.CharacterHandleSecondaryWeapon:
                CharacterHandleSecondaryWeapon secondaryWeapon =
                    player.GetComponent<CharacterHandleSecondaryWeapon>();
                if (secondaryWeapon != null) {
                    secondaryWeapon.SetAbilityPermitted(true);
                }
                else {
                    Debug.LogError("CharacterHandleSecondaryWeapon component not found on the player.");
                }
                break;
        }
    }
}
