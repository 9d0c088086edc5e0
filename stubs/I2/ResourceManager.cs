// Stand-in for I2 Localization's I2.Loc.ResourceManager.
using System.Collections.Generic;
using UnityEngine;

namespace I2.Loc
{
    /// <summary>
    /// The one resource manager, with the bundle managers that registered themselves; it is made
    /// (and kept across scenes) on first use. The host's reset forgets it.
    /// </summary>
    public class ResourceManager : MonoBehaviour
    {
        private static ResourceManager mInstance;

        public List<IResourceManager_Bundles> mBundleManagers = new List<IResourceManager_Bundles>();

        static ResourceManager()
        {
            Host.Resetting += () => mInstance = null;
        }

        public static ResourceManager pInstance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = FindObjectOfType<ResourceManager>();
                }
                if (mInstance == null)
                {
                    GameObject go = new GameObject("I2ResourceManager");
                    mInstance = go.AddComponent<ResourceManager>();
                    DontDestroyOnLoad(go);
                }
                return mInstance;
            }
        }
    }
}
