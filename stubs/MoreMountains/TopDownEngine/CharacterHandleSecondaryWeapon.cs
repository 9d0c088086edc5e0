// Stand-in for TopDown Engine's MoreMountains.TopDownEngine.CharacterHandleSecondaryWeapon.
namespace MoreMountains.TopDownEngine
{
    /// <summary>
    /// A second weapon handler, for the character's secondary weapon.
    /// </summary>
    public class CharacterHandleSecondaryWeapon : CharacterHandleWeapon
    {
    }
}
