/*
 * Tests of the menu scene. Each loads level 0 through GameTest.Menu and calls CanvasButtons'
 * handlers directly, as UI buttons would, or clicks the IMGUI buttons through Host.Frame. They
 * check which panels are active, what PlayerPrefs hold, what the ad and notification stubs
 * recorded and what GUI.drawn contains. Purchases and mode choices are checked with two shared
 * helpers: AssertPurchase tries the edges of a price and level, and AssertLoads checks the mode
 * keys and the level that loads.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// Uses activeSelf, not activeInHierarchy, so a panel counts as shown even when its parent is
    /// hidden.
    /// </summary>
    static bool Shown(Transform t)
    {
        return t.gameObject.activeSelf;
    }

    /// <summary>
    /// Child 0 of the panel is Map1, which Host builds without an Image, so cards 1 to 3 are Map2
    /// to Map4.
    /// </summary>
    static Transform Card(int i)
    {
        return Host.menu.pannel.GetChild(i);
    }

    static string CardSprite(int i)
    {
        // Throws if the card has no sprite set, so a missing sprite fails the test.
        return Card(i).GetComponent<Image>().sprite.name;
    }

    [Fact]
    public void MenuOpensWithPanelsHiddenBannersShownAndSoundFromPrefs()
    {
        // Set before the menu loads, so its start reads the saved sound setting.
        PlayerPrefs.SetInt("soundOff", 1);
        CanvasButtons menu = Menu();

        foreach (Transform t in new[] { menu.scrollViewMaps, menu.ShowRoom, menu.scrollViewCars, menu.pannelButton, menu.BusShowRoom, menu.pannelForMode })
            Assert.False(Shown(t), t.gameObject.name);
        foreach (GameObject o in new[] { menu.ExitPanel, menu.HelpPanel, menu.SongsPanel, menu.PakSongs })
            Assert.False(o.activeSelf, o.name);
        Assert.True(AdsManagerFb.instance.banner);
        Assert.True(AdsManager.Instance.banner1);
        Assert.Equal(54, menu.XpStyle.fontSize);
        Assert.Equal(54, menu.XPtextStyle.fontSize);
        Assert.Equal("Sound_off", menu.soundBtn.normal.background.name);
        Assert.Equal(0, AudioListener.volume);

        PlayerPrefs.SetInt("soundOff", 0);
        // Reloading the menu shows that the setting is read again on each load.
        menu = Menu();
        Assert.Equal("Sound_on", menu.soundBtn.normal.background.name);
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void MapCardsShowTheLevelLockUntilItsThresholdAndTheUnlockedSpriteOnceBought()
    {
        CanvasButtons menu = Menu();
        menu.ShowRoomNext();
        Host.Frame();
        Assert.Equal(new[] { "2_locked", "3_locked", "4_locked" }, new[] { 1, 2, 3 }.Select(CardSprite));
        // Child 2 of each card is the lock marker; at experience level 0 every card shows it.
        Assert.All(new[] { 1, 2, 3 }, i => Assert.True(Shown(Card(i).GetChild(2))));

        // Level 15 passes the thresholds of Map2 (7) and Map3 (15) but not of Map4 (23). So only
        // the third card keeps its lock, and the bought Map3 shows its unlocked sprite.
        PlayerPrefs.SetInt("ExperirnceLevel", 15);
        PlayerPrefs.SetInt("UnlockScene3", 1);
        Host.cards.updateCanvas();
        Assert.Equal(new[] { false, false, true }, new[] { 1, 2, 3 }.Select(i => Shown(Card(i).GetChild(2))));
        Assert.Equal(new[] { "2_locked", "3_unlocked", "4_locked" }, new[] { 1, 2, 3 }.Select(CardSprite));
    }

    [Fact]
    public void CoinLabelShowsTotalCoinsEveryFrame()
    {
        Menu();
        // Set after the menu has loaded, so the label must be refreshed by the frame rather than
        // by the start.
        PlayerPrefs.SetInt("TotalCoins", 1234);
        Host.Frame();
        Assert.Equal("1234", Host.menu.Text1.text);
    }

    [Fact]
    public void UnlockButtonShowsOnlyForTheCurrentPagesLockedCar()
    {
        CanvasButtons menu = Menu();
        menu.pannelButton.gameObject.SetActive(true);
        for (int page = 0; page < 5; page++)
            foreach (int owned in new[] { 0, 1 })
            {
                PlayerPrefs.SetInt("Car" + page, owned);
                // Page 0 never shows an unlock button; on any other page the button shows only
                // while that car is not owned.
                int[] shown = page == 0 || owned == 1 ? new int[0] : new[] { page };
                // Each button starts opposite to its expected state, so the frame must set every
                // one itself.
                for (int i = 1; i < 5; i++) menu.pannelButton.GetChild(i).gameObject.SetActive(!shown.Contains(i));
                // ScrollSnap rounds position times (children - 1). With 5 cars, page 3 is 3 / 4 =
                // 0.75, and 0.75 × 4 = 3.
                Host.carPages.horizontalNormalizedPosition = page / 4f;
                Host.Frame();
                // Only buttons 1 to 4 are checked; child 0 is left out.
                Assert.Equal(shown, Enumerable.Range(1, 4).Where(i => Shown(menu.pannelButton.GetChild(i))));
            }
    }

    [Fact]
    public void PlayButtonOpensTheShowroomAndStopsTheMenuButtons()
    {
        CanvasButtons menu = Menu();
        Transform[] others = { menu.scrollViewMaps, menu.scrollViewCars, menu.pannelButton, menu.ShowRoom, menu.ShowRoomCamera };
        // These views are opened first, so the Play click is seen to close them.
        foreach (Transform t in others) t.gameObject.SetActive(true);
        Host.Frame(Host.Play);
        Host.Frame();

        Assert.True(Shown(menu.BusShowRoom));
        Assert.All(others, t => Assert.False(Shown(t)));
        Assert.True(menu.simpleBg.enabled);
        Assert.False(menu.MenuBg.enabled);
        // After Play the menu's IMGUI buttons are no longer drawn.
        Assert.DoesNotContain(menu.playBtn, GUI.drawn);
    }

    [Fact]
    public void HelpAndExitPanelsOpenCloseAndQuit()
    {
        CanvasButtons menu = Menu();
        Host.Frame(Host.More);
        Host.Frame();
        Assert.True(menu.HelpPanel.activeSelf);
        Assert.Equal(1, AdsManager.Instance.interstitials);
        Assert.False(AdsManager.Instance.banner1);
        // While the help panel is open, the menu's OnGUI draws nothing.
        Assert.Empty(GUI.drawn);
        menu.HelpNo();
        Assert.False(menu.HelpPanel.activeSelf);
        Assert.True(AdsManager.Instance.banner1);
        Host.Frame(Host.Share);
        Host.Frame();
        Assert.True(menu.ExitPanel.activeSelf);
        Assert.True(AdsManagerFb.instance.rectangle);
        Assert.Empty(GUI.drawn);
        menu.ExitNo();
        Host.Frame();
        Assert.False(menu.ExitPanel.activeSelf);
        Assert.False(AdsManagerFb.instance.rectangle);
        Assert.True(AdsManager.Instance.banner1);
        // By this point the help and exit steps have shown two Facebook interstitials between
        // them.
        Assert.Equal(2, AdsManagerFb.instance.interstitials);
        Assert.Contains(menu.playBtn, GUI.drawn);

        menu.ExitYes();
        // Confirming exit schedules notification id 1 with a delay of 7200.
        Assert.Equal(7200, LocalNotification.scheduled[1].delay);
    }

    [Fact]
    public void SoundButtonFlipsSoundOff()
    {
        CanvasButtons menu = Menu();
        Host.Frame(Host.Sound);
        // The toggle takes effect in the click's own frame, with no second frame.
        Assert.Equal(1, PlayerPrefs.GetInt("soundOff"));
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal("Sound_off", menu.soundBtn.normal.background.name);
        Host.Frame(Host.Sound);
        Assert.Equal(0, PlayerPrefs.GetInt("soundOff"));
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal("Sound_on", menu.soundBtn.normal.background.name);
    }

    [Fact]
    public void SongsBackHidesTheSongsAndTurnsTheMusicBackOn()
    {
        CanvasButtons menu = Menu();
        menu.SongsPanel.SetActive(true);
        menu.PakSongs.SetActive(true);
        // The menu music is the AudioSource that Host puts on the main camera.
        AudioSource music = GameObject.Find("Main Camera").GetComponent<AudioSource>();
        music.enabled = false;

        menu.SongsBack();

        Assert.False(menu.PakSongs.activeSelf);
        Assert.False(menu.SongsPanel.activeSelf);
        Assert.True(music.enabled);
    }

    [Fact]
    public void NavigationMovesBetweenTheMenusPanels()
    {
        CanvasButtons menu = Menu();
        Host.Frame(Host.Play);
        // Called right after the Play click, with no frame between.
        menu.ShowRoomNext();
        Assert.True(Shown(menu.scrollViewMaps));
        Assert.False(Shown(menu.BusShowRoom));
        // One Facebook interstitial has been shown by this point.
        Assert.Equal(1, AdsManagerFb.instance.interstitials);
        menu.mapback();
        Assert.False(Shown(menu.scrollViewMaps));
        Assert.True(Shown(menu.BusShowRoom));
        // The maps view is opened by hand, so ShowBack is seen to close it along with the
        // showroom.
        menu.scrollViewMaps.gameObject.SetActive(true);
        menu.ShowBack();
        Host.Frame();
        Assert.False(Shown(menu.BusShowRoom));
        Assert.False(Shown(menu.scrollViewMaps));
        Assert.Contains(menu.playBtn, GUI.drawn);

        menu.scrollViewCars.gameObject.SetActive(true);
        menu.pannelButton.gameObject.SetActive(true);
        menu.backcar();
        Assert.False(Shown(menu.scrollViewCars));
        Assert.False(Shown(menu.pannelButton));

        menu.pannelForMode.gameObject.SetActive(true);
        menu.moodback();
        Assert.False(Shown(menu.pannelForMode));
        Assert.True(Shown(menu.scrollViewMaps));
    }

    [Fact]
    public void PlayCarChoosesOnlyOwnedCars()
    {
        // 180 diamonds is the Car4 price, spent by UnclockCar4Daimond below.
        PlayerPrefs.SetInt("TotalDaimonds", 180);
        CanvasButtons menu = Menu();
        menu.scrollViewCars.gameObject.SetActive(true);
        // Position 0.5 is page 2, and car 2 is not owned yet, so PlayCar leaves the views as they
        // are.
        Host.carPages.horizontalNormalizedPosition = 0.5f;
        menu.PlayCar();
        Assert.False(Shown(menu.scrollViewMaps));
        Assert.True(Shown(menu.scrollViewCars));

        menu.UnclockCar4Daimond();
        PlayerPrefs.SetInt("Car1", 1);
        PlayerPrefs.SetInt("Car2", 1);
        PlayerPrefs.SetInt("Car3", 1);
        Transform[] carViews = { menu.scrollViewCars, menu.pannelButton, menu.ShowRoom, menu.ShowRoomCamera };
        // Every page is owned by now. Each pass reopens the car views and hides the maps, so the
        // next PlayCar is seen to switch them again.
        for (int page = 4; page >= 0; page--)
        {
            menu.scrollViewMaps.gameObject.SetActive(false);
            foreach (Transform t in carViews) t.gameObject.SetActive(true);
            menu.simpleBg.enabled = false;
            Host.carPages.horizontalNormalizedPosition = page / 4f;
            menu.PlayCar();
            Assert.Equal(page, PlayerPrefs.GetInt("EnableCar"));
            Assert.True(Shown(menu.scrollViewMaps));
            Assert.All(carViews, t => Assert.False(Shown(t)));
            Assert.True(menu.simpleBg.enabled);
        }
    }

    [Fact]
    public void MapButtonsSetTheLanesAndOpenTheModes()
    {
        CanvasButtons menu = Menu();
        // Map 1 sets 2 lanes, map 2 sets 1 and map 3 sets 0.
        foreach ((Action pick, int lanes) in new (Action, int)[] { (menu.playScene1, 2), (menu.playScene2, 1), (menu.playScene3, 0) })
        {
            menu.scrollViewMaps.gameObject.SetActive(true);
            pick();
            Assert.Equal(lanes, PlayerPrefs.GetInt("NoOfLanes"));
            Assert.False(Shown(menu.scrollViewMaps));
            Assert.True(Shown(menu.pannelForMode));
        }
    }

    static void AssertLoads(Action<CanvasButtons> pick, int twoWay, int timeBeat, int level)
    {
        // Both mode keys start at 5, so each handler must write both of them.
        PlayerPrefs.SetInt("TwoWay", 5);
        PlayerPrefs.SetInt("TimeBeat", 5);
        // A fresh menu is loaded for each handler; the frame then loads the level that it asked
        // for.
        pick(Menu());
        Host.Frame();
        Assert.Equal(twoWay, PlayerPrefs.GetInt("TwoWay"));
        Assert.Equal(timeBeat, PlayerPrefs.GetInt("TimeBeat"));
        Assert.Equal(level, Application.loadedLevel);
    }

    [Fact]
    public void ModeButtonsSetTheModeAndLoadLevelOne()
    {
        AssertLoads(m => m.OneWay(), 0, 0, 1);
        AssertLoads(m => m.TwoWay(), 1, 0, 1);
        PlayerPrefs.SetInt("TwoWay", 5);
        Menu().Timebeat();
        Host.Frame();
        // Timebeat's TwoWay value may be either 0 or 1; the test accepts both.
        Assert.Contains(PlayerPrefs.GetInt("TwoWay"), new[] { 0, 1 });
        Assert.Equal(1, PlayerPrefs.GetInt("TimeBeat"));
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void ProvinceButtonsLoadTheirLevels()
    {
        AssertLoads(m => m.Azadi(), 1, 0, 2);
        AssertLoads(m => m.Sindh(), 1, 0, 2);
        AssertLoads(m => m.KPK(), 1, 0, 3);
        AssertLoads(m => m.Balochistan(), 1, 0, 4);
    }

    /// <summary>One short of the price, or of a level that it needs, buys nothing; the price and level buy.</summary>
    static void AssertPurchase(Action buy, string currency, int price, int level, string key)
    {
        // Three cases: one coin short, one level short, then exact. For example, the Map2 price of
        // 50000 at level 7 tries (49999, 7), (50000, 6) and (50000, 7), and only the last one
        // buys.
        foreach ((int money, int xp) in new[] { (price - 1, level), (price, level - 1), (price, level) })
        {
            // A purchase that needs level 0 would give -1 here, so that case is skipped.
            if (xp < 0) continue;
            PlayerPrefs.SetInt(currency, money);
            PlayerPrefs.SetInt("ExperirnceLevel", xp);
            // The key is cleared for each case, so a success in one case cannot carry into the
            // next.
            PlayerPrefs.SetInt(key, 0);
            buy();
            bool bought = money == price && xp == level;
            // An exact purchase spends the whole balance, so it drops to 0; a failed one leaves
            // the balance untouched.
            Assert.Equal(bought ? 0 : money, PlayerPrefs.GetInt(currency));
            Assert.Equal(bought ? 1 : 0, PlayerPrefs.GetInt(key));
        }
    }

    [Fact]
    public void MapsUnlockForTheirCoinsAndLevelAndTheCardShowsIt()
    {
        CanvasButtons menu = Menu();
        AssertPurchase(menu.Unlock2, "TotalCoins", 50000, 7, "UnlockScene2");
        // The card shows the unlocked sprite right after the purchase, with no frame in between.
        Assert.Equal("2_unlocked", CardSprite(1));
        AssertPurchase(menu.Unlock3, "TotalCoins", 100000, 15, "UnlockScene3");
        Assert.Equal("3_unlocked", CardSprite(2));
        AssertPurchase(menu.Unlock4, "TotalCoins", 150000, 23, "UnlockScene4");
        Assert.Equal("4_unlocked", CardSprite(3));
    }

    [Fact]
    public void CarsAreBoughtForTheirCoinsOrDiamonds()
    {
        CanvasButtons menu = Menu();
        // Car1 needs level 0, so only the coin-short case and the exact case run.
        AssertPurchase(menu.UnclockCar1Coins, "TotalCoins", 10000, 0, "Car1");
        AssertPurchase(menu.UnclockCar2Coins, "TotalCoins", 15000, 10, "Car2");
        // Car2 can be bought a second way; AssertPurchase clears the key first, so the earlier
        // coin purchase does not count here.
        AssertPurchase(menu.UnclockCar2Daimond, "TotalDaimonds", 40, 0, "Car2");
        AssertPurchase(menu.UnclockCar3Daimond, "TotalDaimonds", 90, 0, "Car3");
        AssertPurchase(menu.UnclockCar4Daimond, "TotalDaimonds", 180, 0, "Car4");
    }

    [Fact]
    public void QuittingOrPausingSchedulesTheReminderAndResumingDoesNot()
    {
        // Pausing with false, that is resuming, schedules nothing; true schedules the reminder.
        Menu().gameObject.SendMessage("OnApplicationPause", false);
        Assert.Empty(LocalNotification.scheduled);
        Host.menu.gameObject.SendMessage("OnApplicationPause", true);
        Assert.Equal(7200, LocalNotification.scheduled[1].delay);

        // The same check is repeated on the game scene's HUD.
        Game();
        LocalNotification.scheduled.Clear();
        Host.hud.gameObject.SendMessage("OnApplicationPause", false);
        Assert.Empty(LocalNotification.scheduled);
        Host.hud.gameObject.SendMessage("OnApplicationPause", true);
        Assert.Equal(7200, LocalNotification.scheduled[1].delay);
        LocalNotification.scheduled.Clear();
        // Quit sends OnApplicationQuit to every object, and the HUD schedules the reminder in
        // response.
        Application.Quit();
        Assert.Equal(7200, LocalNotification.scheduled[1].delay);
    }

    [Fact]
    public void LinksOpensTheUrl()
    {
        // The URL is kept by the stub rather than opened.
        Menu().Links("market://details");
        Assert.Equal("market://details", Application.openedURL);
    }
}
