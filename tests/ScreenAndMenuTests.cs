/*
 * Tests GUI and menu components against the host's recorded GUI.drawn labels, build scene list,
 * and simulated screen and mouse. The components are an FPS label, a demo menu that lists and
 * loads scenes, and a fullscreen/windowed toggle.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ScreenAndMenuTests : SceneTest
{
    [Fact]
    public void GUIFPSDrawsRateAndTargetTopRight()
    {
        Application.targetFrameRate = 30;
        Add<GUIFPS>();
        Run(1.1f);
        var labels = GUI.drawn;
        Assert.Equal(2, labels.Count);
        // labels[0] is the black label at the top right, 220 pixels in from the right edge, with
        // font size a tenth of the screen height. labels[1] is the white label, drawn 2 pixels
        // right of and 2 pixels below it.
        Assert.Matches("^5[01] / 30$", labels[0].text);
        Assert.Equal(new Rect(Screen.width - 220, 0, 200, 200), labels[0].rect);
        Assert.Equal(Screen.height / 10, labels[0].style.fontSize);
        Assert.Equal(Color.black, labels[0].style.normal.textColor);
        Assert.Equal(TextAnchor.UpperRight, labels[1].style.alignment);
        Assert.Equal(Color.white, labels[1].style.normal.textColor);
        Assert.Equal(new Vector2(Screen.width - 218, 2), labels[1].rect.position);
    }

    [Fact]
    public void MainDemoManagerStaysLoadsSceneOneAndListsScenes()
    {
        SceneManager.SetBuildScenes("Assets/Menu.unity", "Assets/Scenes/Race.unity", "Assets/Scenes/Dungeon.unity");
        var loaded = new List<int>();
        SceneManager.sceneLoaded += (scene, mode) => loaded.Add(scene.buildIndex);
        var stuff = Go("stuff");
        var m = Add<MainDemoManager>();
        m.scenesCount = 2;
        Frame();
        // The manager is expected to destroy other objects and keep itself. It lists build scenes
        // 1 and 2 by file name without folder or extension, leaving out the menu at index 0.
        Assert.True(stuff == null);
        Assert.Equal(new[] { "Race", "Dungeon" }, GUI.drawn.Select(d => d.text));
        Assert.Equal(Screen.height / 25, GUI.drawn[0].style.fontSize);
        // GUI y grows downward while mouse y grows upward, so the second button's centre is
        // flipped against Screen.height before clicking. loaded then reads 1 from start-up and 2
        // from the click.
        Input.SetMousePosition(new Vector3(20, Screen.height - GUI.drawn[1].rect.center.y, 0));
        Input.SetMouseButton(0, true);
        Frame();
        Assert.Equal(new[] { 1, 2 }, loaded);
        Assert.True(m != null);
    }

    [Fact]
    public void ScreenModeTogglesFullscreenAndWindowed()
    {
        Screen.SetDisplay(2560, 1440);
        var s = Add<ScreenMode>();
        s.text1 = Add<Text>();
        s.text2 = Add<Text>();
        Frame();
        Assert.True(s.text1.enabled && !s.text2.enabled);
        s.ChangeMode();
        // On a 2560x1440 display, windowed mode is expected at 1600x1000, and toggling back
        // restores full size and fullscreen. text1 shows in fullscreen and text2 in windowed mode.
        Assert.Equal((1600, 1000, false), (Screen.width, Screen.height, Screen.fullScreen));
        Assert.True(s.text2.enabled && !s.text1.enabled);
        s.ChangeMode();
        Assert.Equal((2560, 1440, true), (Screen.width, Screen.height, Screen.fullScreen));
        Assert.True(s.text1.enabled && !s.text2.enabled);
    }
}
