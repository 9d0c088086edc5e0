using I2.Loc;
using UnityEngine;

namespace I2.Loc
{
	// Sample class to automatically replace keyword {PLAYER_COLOR} in translations
	//  ({PLAYER_COLOR} will be changed by the translation of term "Color/Red")
	public class CallbackNotification : MonoBehaviour
	{
		public void OnModifyLocalization()
		{
            // Skips terms with no text, so Replace never runs on a null string.
            if (string.IsNullOrEmpty(Localize.MainTranslation))
                return;
            string red = LocalizationManager.GetTranslation("Color/Red");
            // If the color term yields null, String.Replace removes the placeholder.
            Localize.MainTranslation = Localize.MainTranslation.Replace("{PLAYER_COLOR}", red);
		}
	}

	 // Sample class showing a way to change the language on the fly
	public class Example_ChangeLanguage : MonoBehaviour
    {
        public void SetLanguage_English ()
        {
            SetLanguage ("English");
        }

        public void SetLanguage_French()
        {
            SetLanguage("French");
        }

        public void SetLanguage_Spanish()
        {
            SetLanguage("Spanish");
        }

        public void SetLanguage(string LangName)
        {
            // Unknown language names are ignored and the current language stays.
            if (LocalizationManager.HasLanguage (LangName))
                 LocalizationManager.CurrentLanguage = LangName;
        }
    }


	public class GlobalParametersExample : RegisterGlobalParameters
	{
        public override string GetParameterValue(string ParamName)
		{
			if (ParamName == "WINNER") return "Robin";
			if (ParamName == "NUM PLAYERS") return 5.ToString ();

			// Parameters other than these two get null.
			return null;
		}
	}

	// Sample implementation of a ResourceManager_Bundles belonging to this Scene
	public class RegisterBundlesManager : MonoBehaviour, IResourceManager_Bundles
    {
		public void OnEnable()
		{
			// The Contains check keeps repeated enables from registering this manager twice;
			// OnDisable removes it.
			if (!ResourceManager.pInstance.mBundleManagers.Contains(this))
                ResourceManager.pInstance.mBundleManagers.Add(this);
		}

        public void OnDisable()
		{
			ResourceManager.pInstance.mBundleManagers.Remove(this);
		}

        public virtual Object LoadFromBundle (string path, System.Type assetType)
		{
			return null;
		}
	}
}
