/*
 * Tests the main menu, the world-page manager and the in-level UI by calling their button methods
 * and stepping time in 0.1 s frames. Saved integers, the scene's tagged objects, AudioListener,
 * Time.timeScale and Application.loadedLevelName are read afterwards to show what each call did
 * and when. Several actions are delayed, so the tests check the frame just before and just after
 * the expected moment. Panels are EaseUI objects whose outPosition is 20 units to the right; a
 * panel shown on screen is expected at the origin.
 */
using System.Linq;
using EaseTools;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The main menu, the world pages and the level UI, with the scene's objects.</summary>
public class MenuTests : SceneTest
{
    static EaseUI Panel(string tag, Vector3 at)
    {
        EaseUI panel = Box(tag, at.x, at.y).AddComponent<EaseUI>();
        panel.outPosition = new Vector3(20, 0, 0);
        return panel;
    }

    [Fact]
    public void MainMenuTogglesSoundAndLoadsTheFirstSceneASecondAfterTheClick()
    {
        // Only the tag matters: the menu is expected to remove this setting object within its
        // first 0.4 s.
        new GameObject("settings") { tag = "setting" };
        UIManager2 menu = new GameObject("menu").AddComponent<UIManager2>();
        menu.audioSource = menu.gameObject.AddComponent<AudioSource>();
        menu.mysoundobject = new GameObject("music");
        menu.soundtext = new GameObject("sound label").AddComponent<Text>();
        menu.musictext = new GameObject("music label").AddComponent<Text>();
        (menu.player, menu.zombi, menu.name) = (Panel("panel", new Vector3(20, 0, 0)), Panel("panel", new Vector3(20, 0, 0)), Panel("panel", new Vector3(20, 0, 0)));
        menu.fristsence = "worlds";
        Engine.Step(0.1f, 4);
        Assert.False(InScene("setting"));
        Assert.Equal(new Vector3(), menu.player.transform.position);
        Assert.Equal(("ON", "ON"), (menu.soundtext.text, menu.musictext.text));

        menu.mysoundonoff();
        Engine.Step(0.1f);
        Assert.True(AudioListener.pause);
        // One click sound plays for the toggle.
        Assert.Equal(("OFF", 1), (menu.soundtext.text, menu.audioSource.played.Count));
        menu.mymusiconoff();
        Engine.Step(0.1f);
        Assert.Equal("OFF", menu.musictext.text);
        Assert.False(menu.mysoundobject.activeSelf);

        menu.fristpage();
        // After 0.9 s no level is loaded and after 1.1 s worlds is, so the load waits about a
        // second after the click.
        Engine.Step(0.1f, 9);
        Assert.Null(Application.loadedLevelName);
        Engine.Step(0.1f, 2);
        Assert.Equal("worlds", Application.loadedLevelName);
    }

    UIManager WorldPages()
    {
        Box("manager", 0, 0, trigger: true);
        // The manager script goes on the trigger box tagged manager.
        UIManager pages = GameObject.FindGameObjectsWithTag("manager")[0].AddComponent<UIManager>();
        pages.audioSource = pages.gameObject.AddComponent<AudioSource>();
        (pages.mysoundobject, pages.f1, pages.f2, pages.pausebutton) = (new GameObject("music"), new GameObject("f1"), new GameObject("f2"), new GameObject("pause"));
        new GameObject("o1") { tag = "o11" };
        new GameObject("o2") { tag = "o22" };
        // Page 1 starts on screen and pages 2 to 5 off it.
        pages.lm11 = Panel("lm1", new Vector3());
        (pages.lm22, pages.lm33, pages.lm44, pages.lm55) = (Panel("lm2", new Vector3(20, 0, 0)), Panel("lm3", new Vector3(20, 0, 0)), Panel("lm4", new Vector3(20, 0, 0)), Panel("lm5", new Vector3(20, 0, 0)));
        return pages;
    }

    [Fact]
    public void ForwardFromPageOneReachesPageTwoThroughTheTrigger()
    {
        UIManager pages = WorldPages();
        Engine.Step(0.1f);
        // The first frame is expected to mark page 1 as created and set counter1 to 1, hiding o1
        // and f1 but showing f2.
        Assert.Equal((0, 1), (PlayerPrefs.GetInt("ins3"), PlayerPrefs.GetInt("created3")));
        Assert.Equal(1, PlayerPrefs.GetInt("counter1"));
        Assert.False(pages.o1.activeSelf || pages.f1.activeSelf);
        Assert.True(pages.f2.activeSelf);

        pages.forward();
        // forward shows o1 and o2 at once; after 0.5 s the page count is 2, f1 is back, and both
        // are hidden again.
        Assert.True(pages.o1.activeSelf && pages.o2.activeSelf);
        Engine.Step(0.1f, 5);
        Assert.Equal(2, PlayerPrefs.GetInt("counter1"));
        Assert.True(pages.f1.activeSelf);
        Assert.False(pages.o1.activeSelf || pages.o2.activeSelf);
        Assert.Single(pages.audioSource.played);
    }

    [Fact]
    public void PauseStopsTheWorldPagesHalfASecondLaterUnlessResumedFirst()
    {
        UIManager pages = WorldPages();
        pages.pauseit();
        Engine.Step(0.1f, 5);
        Assert.Equal(0f, Time.timeScale);
        pages.resumit();
        // A resume within 0.1 s of a pause cancels it, so time runs on even a second later and the
        // pause button shows.
        pages.pauseit();
        Engine.Step(0.1f);
        pages.resumit();
        Engine.Step(0.1f, 10);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(pages.pausebutton.activeSelf);
    }

    [Fact]
    public void NothingMovesForwardFromTheLastPage()
    {
        // A saved counter1 of 5 opens on the last page: lm5 is on screen and f2 hidden.
        PlayerPrefs.SetInt("counter1", 5);
        UIManager pages = WorldPages();
        Engine.Step(0.1f, 5);
        Assert.Equal(5, pages.counter1);
        Assert.Equal(new Vector3(), pages.lm55.transform.position);
        Assert.False(pages.f2.activeSelf);
        // Forward from page 5 shows nothing and moves no panel.
        pages.forward();
        Engine.Step(0.1f, 5);
        Assert.False(pages.o1.activeSelf);
        Assert.Equal(new Vector3(), pages.lm55.transform.position);
    }

    UIManager1 LevelUI()
    {
        // Three lives keep the no-lives check from loading the menu as soon as the UI starts.
        PlayerPrefs.SetInt("totallives", 3);
        new GameObject("pause") { tag = "onpause" };
        new GameObject("son") { tag = "son" };
        new GameObject("soff") { tag = "soff" };
        UIManager1 ui = new GameObject("ui").AddComponent<UIManager1>();
        ui.pausemenu = Panel("pausemenu", new Vector3(20, 0, 0));
        (ui.fristpage, ui.samelevel) = ("menu", "level1");
        // One frame lets the UI start before a test calls its buttons.
        Engine.Step(0.1f);
        return ui;
    }

    static bool ClickShown()
    {
        // The click object is looked for among untagged objects by its name, playit(Clone).
        return GameObject.FindGameObjectsWithTag("Untagged").Any(o => o.name == "playit(Clone)");
    }

    [Fact]
    public void PauseStopsTimeHalfASecondLaterAndResumeRestartsIt()
    {
        UIManager1 ui = LevelUI();
        ui.pauseit();
        Engine.Step(0.1f);
        // The first frame after pauseit sets ispause and silences audio, with the click object
        // shown.
        Assert.Equal((1, 0f), (PlayerPrefs.GetInt("ispause"), AudioListener.volume));
        Assert.True(ClickShown());
        // At 0.4 s time still runs; at 0.5 s it stops, the click and onpause objects are gone and
        // the pause menu is on screen.
        Engine.Step(0.1f, 3);
        Assert.Equal(1f, Time.timeScale);
        Engine.Step(0.1f);
        Assert.Equal(0f, Time.timeScale);
        Assert.False(ClickShown() || InScene("onpause"));
        Assert.Equal(new Vector3(), ui.pausemenu.transform.position);

        ui.resumit();
        Engine.Step(0.1f);
        // resumit is expected to bring back time, volume, the ispause flag and the onpause object.
        Assert.Equal((1f, 1f, 0), (Time.timeScale, AudioListener.volume, PlayerPrefs.GetInt("ispause")));
        Assert.True(InScene("onpause"));

        ui.pauseit();
        Engine.Step(0.1f);
        ui.resumit();
        Engine.Step(0.1f, 10);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(InScene("onpause"));
    }

    [Fact]
    public void SoundMuteSwapsTheButtonsAndPausesAudio()
    {
        UIManager1 ui = LevelUI();
        ui.soundmute();
        Engine.Step(0.1f);
        // Muting shows son and removes soff; unmuting sets the pause back and removes son again.
        Assert.True(AudioListener.pause && InScene("son"));
        Assert.False(InScene("soff"));
        ui.soundunmute();
        Engine.Step(0.1f);
        Assert.False(AudioListener.pause || InScene("son"));
    }

    [Fact]
    public void RestartZeroesProgressAtOnceAndReloadsHalfASecondLater()
    {
        UIManager1 ui = LevelUI();
        foreach (string key in new[] { "star", "counterc1", "counterc2", "checkpointvalue" })
        {
            PlayerPrefs.SetInt(key, 2);
        }
        ui.restart();
        // The four keys are zeroed before any frame, inside restart itself.
        Assert.Equal(0, PlayerPrefs.GetInt("star") + PlayerPrefs.GetInt("counterc1") + PlayerPrefs.GetInt("counterc2") + PlayerPrefs.GetInt("checkpointvalue"));
        Engine.Step(0.1f, 4);
        // At 0.4 s nothing is loaded; at 0.5 s samelevel is.
        Assert.Null(Application.loadedLevelName);
        Engine.Step(0.1f);
        Assert.Equal("level1", Application.loadedLevelName);
        Assert.False(InScene("onpause"));
    }

    [Fact]
    public void NoLivesLeftReturnsToTheMainMenu()
    {
        LevelUI();
        PlayerPrefs.SetInt("totallives", 0);
        // With totallives 0 the next frame loads fristpage, here menu.
        Engine.Step(0.1f);
        Assert.Equal("menu", Application.loadedLevelName);
    }
}
