// Stand-in for I2 Localization's I2.Loc.IResourceManager_Bundles.
namespace I2.Loc
{
    /// <summary>
    /// Something that loads localized assets from asset bundles.
    /// </summary>
    public interface IResourceManager_Bundles
    {
        UnityEngine.Object LoadFromBundle(string path, System.Type assetType);
    }
}
