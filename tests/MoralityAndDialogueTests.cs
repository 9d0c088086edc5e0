/*
 * Exercises morality and dialogue components. One group tallies released and dead people into a
 * saved total and ratio. Others pick one of two events from that ratio, save and load it with a
 * Dialogue System Lua variable, log player lookups, show death categories, and choose the active
 * dialogue UI. Tally builds the Peaceandlove counter that MoralitySystem and MoralityChoice2 read.
 * PlayerPrefs and Debug.Logged are the shared stores the assertions inspect.
 */
using PixelCrushers.DialogueSystem;
using TMPro;
using UnityEngine;
using MoreMountains.TopDownEngine;
using Xunit;

public class MoralityAndDialogueTests : SceneTest
{
    /// <summary>
    /// Puts the per-level counter on its own object named "tally" with the given total, released
    /// and dead counts.
    /// </summary>
    Peaceandlove Tally(int total, int released, int dead)
    {
        var p = Add<Peaceandlove>("tally");
        p.totalPeople = total; p.releaseCount = released; p.deathCount = dead;
        return p;
    }

    [Fact]
    public void MoralitySystemAddsTallyAndKeepsIt()
    {
        Tally(12, 9, 3);
        var m = Add<MoralitySystem>();
        // The frame lets the new MoralitySystem run its start-up before Calculate is called.
        Frame();
        m.Calculate();
        m.Calculate();
        // A second MoralitySystem must pick up the kept totals. Two Calculate calls each count 12
        // people, giving 24, and 0.25 is 6 dead out of 24, the same as 3 of 12.
        PlayerPrefs.Restart();
        var again = Add<MoralitySystem>();
        Frame();
        Assert.Equal(24, again.currentTotalCount);
        Assert.Equal(0.25f, again.morality);
        m.ResetValues();
        // ResetValues removes the saved key, so GetInt falls back to its -1 default.
        Assert.Equal(-1, PlayerPrefs.GetInt("currentTotalCount", -1));
    }

    [Fact]
    public void MoralityChoiceJudgesKillRatio()
    {
        var m = Add<MoralitySystem>();
        var c = Add<MoralityChoice>();
        string got = null;
        c.event1.AddListener(() => got = "1");
        c.event2.AddListener(() => got = "2");
        // A morality of 0.25 selects event1 and 0.3 selects event2, so the boundary lies between
        // them.
        m.morality = 0.25f;
        c.Judge();
        Assert.Equal("1", got);
        m.morality = 0.3f;
        c.Judge();
        Assert.Equal("2", got);
    }

    [Fact]
    public void MoralityChoice2UsesReleaseRatioOrMorality()
    {
        var c = Add<MoralityChoice2>();
        string got = null;
        c.event1.AddListener(() => got = "1");
        c.event2.AddListener(() => got = "2");
        var p = Tally(4, 3, 1);
        // With 4 people and 3 released the ratio is 0.75, which picks event2. Once totalPeople is
        // 0, the MoralitySystem value of 0.2 decides instead and picks event1.
        c.Judge();
        Assert.Equal("2", got);
        p.totalPeople = 0;
        Add<MoralitySystem>().morality = 0.2f;
        c.Judge();
        Assert.Equal("1", got);
    }

    [Fact]
    public void MoralitySaverSavesLoadsAndResets()
    {
        var m = Add<MoralitySystem>();
        var g = Add<GlobalData>();
        var s = Add<MoralitySaver>();
        m.morality = 0.5f; m.currentTotalCount = 4;
        DialogueLua.SetVariable("playerName", "Ann");
        // SaveData also stores the Lua variable playerName. LoadData copies it into
        // GlobalData.playerName, and after ResetData it comes back empty, with morality 0.
        s.SaveData();
        m.morality = 0; m.currentTotalCount = 0;
        s.LoadData();
        Assert.Equal(0.5f, m.morality);
        Assert.Equal(4, m.currentTotalCount);
        Assert.Equal("Ann", g.playerName);
        s.ResetData();
        s.LoadData();
        Assert.Equal(0f, m.morality);
        Assert.Equal("", g.playerName);
    }

    [Fact]
    public void PlayerSpawnerReportsPlayerAndGlobalData()
    {
        var s = Add<PlayerSpawner>();
        // The first call runs before any Player-tagged object or GlobalData exists and logs only
        // the not-found line. The second logs the found line and then the GlobalData line, three
        // entries in all.
        s.SetAbilityPermittedFromGlobalData();
        Go("p", "Player");
        Add<GlobalData>();
        s.SetAbilityPermittedFromGlobalData();
        Assert.Equal(new[] { "Player instance is not found.", "Player instance has been found.", "GlobalData.Instance is available." }, Debug.Logged);
    }

    [Fact]
    public void DeathCounterShowsNextCategoryOnEachDeath()
    {
        var d = Add<DeathCounter>();
        d.deathCountText = Add<TextMeshProUGUI>();
        d.deathCountCategories = new TextMeshProUGUI[12];
        // Each slot's text is half its index, so the shown text reveals which slot the counter
        // copied.
        for (int i = 0; i < 12; i++)
        {
            (d.deathCountCategories[i] = Add<TextMeshProUGUI>()).text = (i / 2).ToString();
        }
        var h = Go("p", "Player").AddComponent<Health>();
        h.gameObject.AddComponent<PlayerCharacterRespawn>();
        Frame();
        Assert.Equal("0", d.deathCountText.text);
        h.Kill(false);
        Assert.Equal("1", d.deathCountText.text);
        h.Kill(false);
        Assert.Equal("2", d.deathCountText.text);
    }

    [Fact]
    public void UseDialogueUIChoosesUI()
    {
        var u = Add<UseDialogueUI>();
        u.dialogueUI1 = Go("1");
        u.dialogueUI2 = Go("2");
        // After one frame the first UI is in use, and UI2 switches DialogueManager to the second.
        Frame();
        Assert.Same(u.dialogueUI1, DialogueManager.dialogueUI);
        u.UI2();
        Assert.Same(u.dialogueUI2, DialogueManager.dialogueUI);
    }
}
