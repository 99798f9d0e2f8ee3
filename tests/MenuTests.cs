/*
 * Drives the menu and flow scenes, then checks the level loaded, the time scale, the saved
 * preferences and the state of the buttons and panels. Menu builds a level selection in which each
 * button has a child named lock holding an Image, and Lock reads that image back. Preferences are
 * set before the first frame, because the components read them when they start.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scenes around the levels, the briefing and the level result.
public class MenuTests : SceneTest
{
    LevelSelection Menu(int buttons)
    {
        LevelSelection menu = Make("LevelSelection").AddComponent<LevelSelection>();
        menu.promoIcon = Make("Promo", null, false);
        menu.lockSprite = new Sprite();
        // One lock sprite per button, used only when multipleLocks is on.
        menu.multipleLockSprite = new Sprite[buttons];
        menu.levels = new Button[buttons];
        for (int i = 0; i < buttons; i++)
        {
            menu.multipleLockSprite[i] = new Sprite();
            menu.levels[i] = Make("Level " + (i + 1)).AddComponent<Button>();
            Make("lock", menu.levels[i].gameObject).AddComponent<Image>();
        }
        return menu;
    }

    static Image Lock(LevelSelection menu, int i) { return menu.levels[i].transform.Find("lock").GetComponent<Image>(); }

    [Fact]
    public void SplashWaitsThreeSecondsThenLoadsMainMenu()
    {
        Make("Splash").AddComponent<SplashScene>();
        Host.Frame(0);
        // 2.9375 plus 0.0625 is exactly 3 in binary floating point. So the scene must not change
        // until the full three seconds have passed.
        Run(2.9375f);
        Assert.Equal("Test", Application.loadedLevelName);
        Run(0.0625f);
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void LevelSelectionOpensTheUnlockedLevelsAndStartsTheChosenOne()
    {
        // With LevelUnlock at 2, buttons 0 and 1 should open and button 2 should stay locked with
        // the shared lock sprite.
        Preferences.Instance.LevelUnlock = 2;
        AvalonSdk.Instance.lastSequence = -1;
        LevelSelection menu = Menu(3);
        Host.Frame(0);
        Assert.True(menu.levels[1].enabled);
        Assert.False(menu.levels[1].transform.Find("lock").gameObject.activeSelf);
        Assert.False(menu.levels[2].enabled);
        Assert.Same(menu.lockSprite, Lock(menu, 2).sprite);
        Assert.True(menu.promoIcon.activeSelf);
        // lastSequence starts at minus 1 so the check can show that the selection screen resets it
        // to 0.
        Assert.Equal(0, AvalonSdk.Instance.lastSequence);

        // Passing 0 is expected to change nothing: the unlock flag stays 0 and LevelUnlock stays
        // 2.
        menu.unlockAllLevelsFunc(0);
        Assert.Equal(0, Preferences.Instance.UnlocAllLevels);
        Assert.Equal(2, Preferences.Instance.LevelUnlock);
        menu.btn_back();
        Assert.Equal("MainMenu", Application.loadedLevelName);
        // The level number is stored as given before the loading scene is entered.
        menu.btnSelectLevel(2);
        Assert.Equal(2, Preferences.Instance.Level);
        Assert.Equal("LoadingScene", Application.loadedLevelName);
    }

    [Fact]
    public void LevelSelectionLockSpritesAndPurchases()
    {
        LevelSelection menu = Menu(3);
        menu.multipleLocks = true;
        Host.Frame(0);
        Assert.Same(menu.multipleLockSprite[2], Lock(menu, 2).sprite);

        // Bought, as only the billing service records it: every level opens, and no promo shows.
        PlayerPrefs.SetInt("UnlocAllLevels", 1);
        PlayerPrefs.SetInt("RemoveAds", 1);
        menu.promoIcon.SetActive(false);
        // Running the initialisation again with the purchase flags set is expected to open the
        // last button and keep the promo hidden.
        menu.InitializeLevelSelection();
        Assert.True(menu.levels[2].enabled);
        Assert.False(menu.promoIcon.activeSelf);
    }

    [Fact]
    public void LoadingResetsTheTimeScaleAndLoadsGamePlay()
    {
        // The loading scene must restore the time scale, because a paused gameplay scene may have
        // left it at 0.
        Time.timeScale = 0;
        Make("Loading").AddComponent<LoadingScene>();
        Host.Frame(0.0625f);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("GamePlay", Application.loadedLevelName);
    }

    [Fact]
    public void MissionBriefingShowsTheLevelsMissionAndPauses()
    {
        Preferences.Instance.Level = 2;
        MissionUI mission = Make("Mission").AddComponent<MissionUI>();
        mission.panelMission = Make("Panel", null, false);
        mission.txtMission = Make("Text").AddComponent<Text>();
        // Level 2 is expected to show the second entry, so levels index the array from 1.
        mission.missions = new[] { "first", "second" };
        Host.Frame(0);
        Assert.Equal("second", mission.txtMission.text);
        // Closing before any opening must still leave the panel hidden.
        mission.btnCloseBriefing();
        Assert.False(mission.panelMission.activeSelf);
        mission.btnOpenBriefing();
        Assert.Equal(0, Time.timeScale);
        Assert.True(mission.panelMission.activeSelf);
        mission.btnCloseBriefing();
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void OnlyTheFirstPersistentObjectSurvivesSceneLoads()
    {
        GameObject first = Make("Music");
        first.AddComponent<DontDestroyOnLoad>();
        Host.Frame(0);
        GameObject second = Make("Music");
        second.AddComponent<DontDestroyOnLoad>();
        Host.Frame(0);
        // Loading a scene is expected to keep the first object and destroy the later duplicate.
        Application.LoadLevel("MainMenu");
        Assert.True(first);
        Assert.False(second);
        // The survivor outlives scene loads, so it is destroyed here by hand.
        Object.Destroy(first);
    }

    [Fact]
    public void LevelCompleteOpensTheNextLevelAndGameOverShowsItsPanel()
    {
        Preferences.Instance.Level = 1;
        // Completing level 1 is expected to open only the second button.
        manager.LevelComplete();
        Assert.True(Completed);
        LevelSelection menu = Menu(3);
        Host.Frame(0);
        Assert.True(menu.levels[1].enabled);
        Assert.False(menu.levels[2].enabled);

        // Replaying an earlier level closes nothing.
        Preferences.Instance.LevelUnlock = 5;
        manager.LevelComplete();
        Assert.Equal(5, Preferences.Instance.LevelUnlock);
        manager.GameOver();
        Assert.True(manager.panelGameOver.activeSelf);
    }
}
