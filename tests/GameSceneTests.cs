using System.Linq;
using UnityEngine;
using Xunit;

public class GameSceneTests : GameTest
{
    [Fact]
    public void GameOverShowsAndBanksTheRunsCoinsOnceThenHomeShowsTheBalance()
    {
        PlayerPrefs.SetInt("TotalCoins", 100);
        GUIManagerScript hud = Game();
        Host.PickUp(Host.coin);
        int interstitials = AdsManager.Instance.interstitials;

        hud.GameOver();
        Host.Frame();
        Host.Frame();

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
        HealthBar.Health = 0;

        Host.Frame(Host.OverRestart);
        Host.Frame();

        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(100, HealthBar.Health);
        Assert.DoesNotContain(Host.hud.backGround, GUI.drawn);
        Assert.Equal("0", Host.hud.CoinText.text);
        Assert.False(powerUpsTrigger.magnet);
        Assert.Equal(1, PlayerPrefs.GetInt("TotalCoins"));
    }

    [Fact]
    public void ARunAfterHomeFromThePauseScreenIsNotPaused()
    {
        Game();
        Host.Frame(Host.Pause);
        Host.Frame(Host.PausedHome);
        Host.menu.TwoWay();
        Host.Frame();
        Host.Frame();

        Assert.Equal(1, Application.loadedLevel);
        Assert.False(gamemanager.gamepaused);
        Assert.Contains(Host.hud.pauseBtnTex, GUI.drawn);
    }
}
