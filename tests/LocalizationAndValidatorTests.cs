/*
 * Tests small localization and input helpers, each from a freshly reset scene. A TextMeshPro digit
 * validator is checked on its own. The others read the shared LocalizationManager state: a
 * callback that swaps a token in the current translation, buttons and a timer that change the
 * current language, global parameters that fill translation placeholders, and a bundle manager
 * that registers with ResourceManager.
 */
using I2.Loc;
using TMPro;
using UnityEngine;
using Xunit;

public class LocalizationAndValidatorTests : SceneTest
{
    [Fact]
    public void DigitValidatorLetsOnlyDigitsThrough()
    {
        var v = ScriptableObject.CreateInstance<TMP_DigitValidator>();
        string text = "1";
        int pos = 1;
        // Validate appends an accepted digit to text and advances pos. A rejected character
        // returns (char)0 and leaves both unchanged, so after '2' and then 'a' the state is "12"
        // at position 2.
        Assert.Equal('2', v.Validate(ref text, ref pos, '2'));
        Assert.Equal((char)0, v.Validate(ref text, ref pos, 'a'));
        Assert.Equal(("12", 2), (text, pos));
    }

    [Fact]
    public void CallbackNotificationPutsColorInPlace()
    {
        LocalizationManager.CurrentLanguage = "French";
        Localize.MainTranslation = "Les {PLAYER_COLOR}";
        // With French current, the {PLAYER_COLOR} token is expected to become the French colour
        // word, so "Les {PLAYER_COLOR}" turns into "Les Rouge".
        Add<CallbackNotification>().OnModifyLocalization();
        Assert.Equal("Les Rouge", Localize.MainTranslation);
    }

    [Fact]
    public void ChangeLanguageSetsKnownLanguagesOnly()
    {
        var c = Add<Example_ChangeLanguage>();
        c.SetLanguage_Spanish();
        Assert.Equal("Rojo", LocalizationManager.GetTranslation("Color/Red"));
        // An unknown language name is ignored, so Spanish from two lines above stays current.
        c.SetLanguage("Klingon");
        Assert.Equal("Spanish", LocalizationManager.CurrentLanguage);
        c.SetLanguage_English();
        Assert.Equal("English", LocalizationManager.CurrentLanguage);
    }

    [Fact]
    public void GlobalParametersFillTranslationsWhileEnabled()
    {
        var p = Add<GlobalParametersExample>();
        // While the component is enabled the WINNER and NUM PLAYERS placeholders are filled. Once
        // it is disabled the raw {[...]} text comes back, so disabling must withdraw the
        // parameters.
        Assert.Equal("Robin wins against 5 players", LocalizationManager.GetTranslation("Winner"));
        p.enabled = false;
        Assert.Equal("{[WINNER]} wins against {[NUM PLAYERS]} players", LocalizationManager.GetTranslation("Winner"));
    }

    [Fact]
    public void RegisterBundlesManagerRegistersWhileEnabled()
    {
        var r = Add<RegisterBundlesManager>();
        // OnEnable is called by hand after Add has already enabled the component, yet the list
        // must hold r only once.
        r.OnEnable();
        Assert.Equal(new IResourceManager_Bundles[] { r }, ResourceManager.pInstance.mBundleManagers);
        r.enabled = false;
        Assert.Empty(ResourceManager.pInstance.mBundleManagers);
    }

    [Fact]
    public void ToggleLanguageSwitchesEveryThreeSeconds()
    {
        Add<ToggleLanguage>();
        // Run(2.9) stops just short of the first 3 s switch, and the extra 0.2 s carries it past.
        Run(2.9f);
        Assert.Equal("English", LocalizationManager.CurrentLanguage);
        Run(0.2f);
        Assert.Equal("French", LocalizationManager.CurrentLanguage);
        Run(6f);
        Assert.Equal("English", LocalizationManager.CurrentLanguage);
    }
}
