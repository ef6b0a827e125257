/*
 * Tests of the game scene. Each test loads a level through GameTest.Game, then drives frames,
 * clicks, Escape presses and trigger contacts through Host. It checks what the scripts leave in
 * their statics, in PlayerPrefs, in the ad and notification stubs and in GUI.drawn. GUI.drawn is
 * cleared at the start of each frame, so a test that checks the result of a click runs one more
 * frame before its asserts. Host.hud and the other Host fields always point at the scene loaded
 * last, so a test that reloads keeps its old HUD only through its own local.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameSceneTests : GameTest
{
    [Fact]
    public void OnlyTheChosenCarIsActive()
    {
        // Set before the level loads, so the car controller reads it when it wakes.
        PlayerPrefs.SetInt("EnableCar", 3);
        Game();
        Assert.Equal(new[] { "Bus3" }, Host.carController.cars.Where(c => c.activeSelf).Select(c => c.name));
    }

    [Fact]
    public void CoinsTurnAndArePickedUpAndPulledByTheMagnet()
    {
        Game();
        Host.Frame();
        // Game has already run one frame, so this is the coins' state after two frames, with the
        // magnet still off.
        Assert.Equal(13f, Host.pulledCoin.transform.eulerAngles.y, 3);
        // Without the magnet no coin is pulled, so both keep the positions that Host gave them.
        Assert.Equal(50f, Host.pulledCoin.transform.position.z);
        Assert.Equal(20f, Host.magnetCoin.transform.position.z);

        Host.PickUp(Host.coin);
        Host.PickUp(Host.magnet);
        // The coin is counted and hidden, and the magnet is turned on and hidden, at the moment of
        // contact, before any frame runs.
        Assert.Equal(1, powerUpsTrigger.coinsInc);
        Assert.True(powerUpsTrigger.magnet);
        Assert.False(Host.coin.activeSelf);
        Assert.False(Host.magnet.activeSelf);

        Vector3 particlePoint = Host.car.transform.Find("particlePoint").position;
        float before = Vector3.Distance(Host.pulledCoin.transform.position, particlePoint);
        Host.Frame();
        // With the magnet on, the pulled coin closes 3 units on the car's particlePoint in one
        // frame. For example, starting 50 - 2 = 48 units away, it ends about 45 away.
        Assert.Equal(before - 3, Vector3.Distance(Host.pulledCoin.transform.position, particlePoint), 3);
        // The CoinsMagnet coin moves 1 unit in the same frame, from 20 to 19 on z.
        Assert.Equal(19f, Host.magnetCoin.transform.position.z, 3);

        // Beyond 100 units CoinsRotate leaves a coin; within 5 units CoinsMagnet does.
        Host.pulledCoin.transform.position = new Vector3(0, 0, 150);
        Host.magnetCoin.transform.position = new Vector3(0, 0, 4);
        Host.Frame();
        Assert.Equal(150f, Host.pulledCoin.transform.position.z);
        Assert.Equal(4f, Host.magnetCoin.transform.position.z);
    }

    [Fact]
    public void HudStartsTheRunShowsTheCoinsAndScalesItsFonts()
    {
        // These are dirty values from an earlier run, so the asserts below prove that the HUD
        // resets each of them when it starts.
        HealthBar.Health = 3;
        powerUpsTrigger.coinsInc = 5;
        AdsManager.Instance.banner1 = AdsManagerFb.instance.rectangle = true;
        GUIManagerScript hud = Game();
        Assert.Equal(100, HealthBar.Health);
        Assert.True(AdsManager.Instance.banner);
        Assert.False(AdsManager.Instance.banner1);
        Assert.False(AdsManagerFb.instance.rectangle);
        Assert.Equal("0", hud.CoinText.text);
        // The sizes below are checked against the fixed 1080 x 1920 screen of the stub.
        Assert.All(new[] { hud.style, hud.scoreStyle, hud.coinStyle }, style => Assert.Equal(67, style.fontSize));
        Assert.Equal(72, hud.distanceStyle.fontSize);

        Host.PickUp(Host.coin);
        // The new count reaches the label only on the next frame.
        Host.Frame();
        Assert.Equal("1", hud.CoinText.text);
    }

    [Fact]
    public void PauseStopsTheGameAndItsScreenResumesAndRestarts()
    {
        // Level 3 is used so that the restart below can be seen to reload the same level, not
        // level 1.
        GUIManagerScript hud = Game(3);
        Host.Frame(Host.Pause);
        Assert.True(gamemanager.gamepaused);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        Assert.False(hud.AS.enabled);
        Assert.Contains(hud.pauseBackground, GUI.drawn);
        Assert.Contains(hud.resumeBtn, GUI.drawn);

        Host.Frame(Host.Resume);
        Assert.False(gamemanager.gamepaused);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        Assert.True(hud.AS.enabled);

        // Escape pauses the game just as the pause button does.
        Host.Frame(escape: true);
        Assert.True(gamemanager.gamepaused);
        Assert.Equal(0, Time.timeScale);
        // The restart only asks for the level; the frame loads it at its end, and the following
        // frame runs the new scene.
        Host.Frame(Host.PausedRestart);
        Host.Frame();
        Assert.Equal(3, Application.loadedLevel);
        // A different HUD instance shows that the scene was rebuilt.
        Assert.NotSame(hud, Host.hud);
        Assert.False(gamemanager.gamepaused);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void EscapeIsIgnoredOnceTheGameHasFailed()
    {
        Game();
        // The run is marked failed after the level has woken, so the HUD's start cannot clear the
        // flag.
        gamemanager.gamefailed = true;
        Host.Frame(escape: true);
        Assert.False(gamemanager.gamepaused);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void HornPlaysAndIgnoresPressesForEightAndAHalfSeconds()
    {
        GUIManagerScript hud = Game();
        Host.Frame(Host.Horn);
        Host.Frame();
        Assert.True(hud.BusHorn.isPlaying);
        Assert.Equal(0.5f, hud.BusHorn.volume);

        // The stub never clears isPlaying itself, so it is reset here to see whether the next
        // press plays again.
        hud.BusHorn.isPlaying = false;
        // About 8 s after the first press, so a press here falls inside the 8.5 s in which presses
        // are ignored.
        Host.Wait(8);
        Host.Frame(Host.Horn);
        Host.Frame();
        Assert.False(hud.BusHorn.isPlaying);

        // One more second takes the time past 8.5 s, so this press plays.
        Host.Wait(1);
        Host.Frame(Host.Horn);
        Host.Frame();
        Assert.True(hud.BusHorn.isPlaying);
    }

    [Fact]
    public void GameOverShowsAndBanksTheRunsCoinsOnceThenHomeShowsTheBalance()
    {
        // The balance is in place before the run, so the banked coins are seen to add to it: 100 +
        // 1 = 101.
        PlayerPrefs.SetInt("TotalCoins", 100);
        GUIManagerScript hud = Game();
        Host.PickUp(Host.coin);
        // The interstitial count is taken here, so the assert below checks only the one that game
        // over shows.
        int interstitials = AdsManager.Instance.interstitials;

        GUIManagerScript.Instance.GameOver();
        // Runs about five frames before the checks below.
        Host.Wait(0.1f);

        Assert.Contains(hud.backGround, GUI.drawn);
        Assert.False(hud.AS.enabled);
        // The label holds a leading space before the count.
        Assert.Contains(" 1", GUI.drawn.OfType<string>());
        Assert.Equal(101, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(interstitials + 1, AdsManager.Instance.interstitials);
        Assert.True(AdsManagerFb.instance.rectangle);

        Host.Frame(Host.OverHome);
        Host.Frame();
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal("101", Host.menu.Text1.text);
    }

    [Fact]
    public void ARestartAfterGameOverStartsAFreshRun()
    {
        GUIManagerScript hud = Game(2);
        Host.PickUp(Host.coin);
        Host.PickUp(Host.magnet);
        hud.GameOver();
        Host.Frame();
        // Health is zeroed as a run's end would leave it, so the restart is seen to set it back to
        // 100.
        HealthBar.Health = 0;

        Host.Frame(Host.OverRestart);
        Host.Frame();

        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(100, HealthBar.Health);
        Assert.Equal(1, AudioListener.volume);
        Assert.DoesNotContain(Host.hud.backGround, GUI.drawn);
        Assert.Equal("0", Host.hud.CoinText.text);
        Assert.False(powerUpsTrigger.magnet);
        // A fresh install starts with no coins, so the single coin banked at game over is the
        // whole balance.
        Assert.Equal(1, PlayerPrefs.GetInt("TotalCoins"));
    }

    [Fact]
    public void ARunAfterHomeFromThePauseScreenIsNotPaused()
    {
        Game();
        Host.Frame(Host.Pause);
        // Home is clicked while paused; the menu loads at the end of this frame. TwoWay then acts
        // on the new Host.menu.
        Host.Frame(Host.PausedHome);
        Host.menu.TwoWay();
        Host.Frame();
        Host.Frame();

        Assert.Equal(1, Application.loadedLevel);
        Assert.False(gamemanager.gamepaused);
        // The HUD's pause button is drawn again, which shows that the run is not showing the pause
        // screen.
        Assert.Contains(Host.hud.pauseBtnTex, GUI.drawn);
    }
}
