// Stand-in for TopDown Engine's MoreMountains.TopDownEngine.WeaponAim2D.
namespace MoreMountains.TopDownEngine
{
    /// <summary>
    /// The 2D weapon aim, with the choice to show the weapon's own reticle.
    /// </summary>
    public class WeaponAim2D : WeaponAim
    {
        public bool DisplayReticle = true;
    }
}
