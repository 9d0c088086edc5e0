// Stand-in for TopDown Engine's MoreMountains.TopDownEngine.CharacterHandleWeapon.
namespace MoreMountains.TopDownEngine
{
    /// <summary>
    /// The ability that holds and uses the character's weapon.
    /// </summary>
    public class CharacterHandleWeapon : CharacterAbility
    {
        public Weapon CurrentWeapon;
    }
}
