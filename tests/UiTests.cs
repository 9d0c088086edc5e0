/*
 * These xUnit facts each build UI components in a scene and assign their fields. They drive the
 * components by activating objects, calling their methods, or calling the inherited Frame and Run
 * helpers. They then assert on the resulting text, colors, sizes, audio or object lifetime. Asleep
 * is used where a field must be set before the component's enable callbacks run; the other tests
 * use Add.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Tilemaps;
using UnityEngine.UI;
using Xunit;

public class UiTests : SceneTest
{
    // A component on an inactive object, so fields can be set before it wakes.
    static T Asleep<T>() where T : Component
    {
        var go = Go();
        // Deactivating before AddComponent is what defers the callbacks; adding first would wake
        // the component with its fields still unset.
        go.SetActive(false);
        return go.AddComponent<T>();
    }

    [Fact]
    public void AdvancedAlternatingInputTextCyclesOnEnable()
    {
        var a = Asleep<AdvancedAlternatingInputText>();
        a.myInputField = Add<InputField>();
        a.defaultTexts = new List<string> { "x", "y", "z" };
        var seen = new List<string>();
        // Four enables over three texts give x, y, z, x, which shows that the cycle wraps back to
        // the first entry.
        for (int i = 0; i < 4; i++)
        {
            a.gameObject.SetActive(true);
            seen.Add(a.myInputField.text);
            a.gameObject.SetActive(false);
        }
        // After the fourth enable shows "x", a direct switch advances to "y" without a re-enable.
        a.SwitchToNextText();
        Assert.Equal(new[] { "x", "y", "z", "x" }, seen);
        Assert.Equal("y", a.myInputField.text);
    }

    [Fact]
    public void AdvancedInputFieldManagerStripsSpacesAndGatesButton()
    {
        var m = Asleep<AdvancedInputFieldManager>();
        var field = m.gameObject.AddComponent<InputField>();
        m.continueButton = Add<Button>();
        m.gameObject.SetActive(true);
        // The field is added before activation, so the manager has already written its default
        // content by the time it is read here.
        Assert.Equal("默认内容1", field.text);
        // Assigning "a b" comes back as "ab", and the caret lands at 2, the end of the stripped
        // text.
        field.text = "a b";
        Assert.Equal("ab", field.text);
        Assert.Equal(2, field.caretPosition);
        Assert.True(m.continueButton.interactable);
        // An empty field turns the continue button off again, so the button tracks the text in
        // both directions.
        field.text = "";
        Assert.False(m.continueButton.interactable);
    }

    [Fact]
    public void ButtonSizeAdjusterWidensForLongText()
    {
        var b = Asleep<ButtonSizeAdjuster>();
        var rect = b.gameObject.AddComponent<RectTransform>();
        rect.sizeDelta = new Vector2(100, 30);
        b.text = Add<Text>();
        b.text.text = "12345678";
        b.gameObject.SetActive(true);
        Frame();
        // The eight-character label widens the rect from 100 to 160, while the height stays at 30.
        Assert.Equal(new Vector2(160, 30), rect.sizeDelta);
    }

    [Fact]
    public void ChangeTextColorFollowsButtonNormalColor()
    {
        var button = Add<Button>();
        button.colors = new ColorBlock { normalColor = Color.red };
        var c = Add<ChangeTextColor>();
        c.gameObject.AddComponent<TextMeshProUGUI>();
        // Parenting links the text to the button whose normal color it is expected to copy.
        c.transform.SetParent(button.transform);
        Frame();
        Assert.Equal(Color.red, c.textMeshPro.color);
    }

    [Fact]
    public void CustomImageInspectorTintsImages()
    {
        var c = Add<CustomImageInspector>();
        c.images = new[] { Add<Image>(), Add<Image>() };
        c.Colorize();
        // Both tints keep alpha at 220/255; Reset replaces the Colorize tint with a different
        // color.
        Assert.Equal(new Color(132f / 255, 65f / 255, 61f / 255, 220f / 255), c.images[1].color);
        c.Reset();
        Assert.Equal(new Color(9f / 255, 87f / 255, 204f / 255, 220f / 255), c.images[0].color);
    }

    [Fact]
    public void DropdownSampleShowsValuesOrError()
    {
        var d = Add<DropdownSample>();
        var text = Add<TextMeshProUGUI>();
        var plain = Add<TMP_Dropdown>();
        var placeholder = Add<TMP_Dropdown>();
        // The dropdowns and label are wired by field name through Set, not by direct assignment.
        Set(d, "text", text);
        Set(d, "dropdownWithoutPlaceholder", plain);
        Set(d, "dropdownWithPlaceholder", placeholder);
        plain.value = 2;
        placeholder.value = 1;
        d.OnButtonClick();
        // The two values are joined as plain first, then placeholder, separated by " - ".
        Assert.Equal("Selected values:\n2 - 1", text.text);
        // A value of -1 on the placeholder dropdown means no selection, which turns the output
        // into the error message.
        placeholder.value = -1;
        d.OnButtonClick();
        Assert.Equal("Error: Please make a selection", text.text);
    }

    [Fact]
    public void FadeImageFadesThenDestroysItself()
    {
        var f = Add<FadeImage>();
        f.fadeTime = 1f;
        f.imagesToFade = new[] { Add<Image>(), Add<Image>() };
        Run(0.5f);
        // With fadeTime 1, alpha is near 0.5 at 0.5 s; the ±0.05 range allows for frame timing.
        Assert.All(f.imagesToFade, i => Assert.InRange(i.color.a, 0.45f, 0.55f));
        Run(0.6f);
        // Unity's overloaded == reports a destroyed component as null, which confirms it removed
        // itself.
        Assert.True(f == null);
    }

    [Fact]
    public void FadeInImageFadesImagesInAndTilemapsOutOnEachEnable()
    {
        var i = Add<FadeInImage>();
        i.fadeInTime = 1f;
        i.imagesToFade = new[] { Add<Image>() };
        var t = Add<FadeInImage>();
        t.fadeInTime = 1f;
        // This second instance fades tilemaps out instead of images in.
        t.fadeOut = true;
        t.componentType = FadeInImage.ComponentType.Tilemap;
        t.tilemapsToFade = new[] { Add<Tilemap>() };
        Run(0.5f);
        Assert.InRange(i.imagesToFade[0].color.a, 0.45f, 0.55f);
        Assert.InRange(t.tilemapsToFade[0].color.a, 0.45f, 0.55f);
        Run(0.6f);
        // Both instances disable themselves once the fade completes.
        Assert.False(i.enabled || t.enabled);
        Assert.True(t.tilemapsToFade[0].color.a <= 0f);
        // Re-enabling restarts the fade-out from full alpha, so one frame later alpha is just
        // below 1.
        t.enabled = true;
        Frame();
        Assert.InRange(t.tilemapsToFade[0].color.a, 0.95f, 0.99f);
    }

    [Fact]
    public void ProgressBarValueIsClampedBySlider()
    {
        var p = Add<ProgressBar>();
        p.Slider = Add<Slider>();
        p.SetValue(0.3f);
        Assert.Equal(0.3f, p.Slider.value);
        p.SetValue(1.5f);
        // The slider's default range is 0 to 1, so 1.5 clamps to 1 and -2 clamps to 0.
        Assert.Equal(1f, p.Slider.value);
        p.SetValue(-2f);
        Assert.Equal(0f, p.Slider.value);
    }

    [Fact]
    public void ResizeImageAccordingToTextCopiesWidth()
    {
        var r = Add<ResizeImageAccordingToText>();
        r.textToFollow = Add<Text>();
        r.imageToResize = Add<Image>();
        r.textToFollow.GetComponent<RectTransform>().sizeDelta = new Vector2(250, 40);
        r.imageToResize.GetComponent<RectTransform>().sizeDelta = new Vector2(100, 60);
        Frame();
        // Only the width is copied: 250 comes from the text, while the image keeps its height of
        // 60.
        Assert.Equal(new Vector2(250, 60), r.imageToResize.GetComponent<RectTransform>().sizeDelta);
    }

    [Fact]
    public void TextMeshProShakeJittersThenRestores()
    {
        var s = Asleep<TextMeshProShake>();
        s.textMeshPro = Add<TextMeshProUGUI>();
        s.textMeshPro.transform.localPosition = new Vector3(1, 1, 0);
        s.gameObject.SetActive(true);
        s.ShakeText();
        Vector3 p = s.textMeshPro.transform.localPosition;
        Assert.NotEqual(new Vector3(1, 1, 0), p);
        // The jitter moves x away from 1 but stays within 0 to 2.
        Assert.InRange(p.x, 0f, 2f);
        Run(0.6f);
        // After 0.6 s the position returns exactly to its starting point.
        Assert.Equal(new Vector3(1, 1, 0), s.textMeshPro.transform.localPosition);
    }

    [Fact]
    public void TypewriterEffectRevealsWithSound()
    {
        var t = Add<TypewriterEffect>();
        t.textMeshProUGUI = Add<TextMeshProUGUI>();
        t.textMeshProUGUI.text = "Hello";
        t.playAudioOnStart = true;
        Frame();
        var audio = t.GetComponent<AudioSource>();
        // After the first frame only "H" is visible, and the audio is already playing because
        // playAudioOnStart is set.
        Assert.Equal("H", t.textMeshProUGUI.text);
        Assert.True(audio.isPlaying);
        Run(0.4f);
        Assert.Equal("Hel", t.textMeshProUGUI.text);
        Run(1f);
        Assert.Equal("Hello", t.textMeshProUGUI.text);
        // The sound stops once the whole word is shown.
        Assert.False(audio.isPlaying);
    }
}
