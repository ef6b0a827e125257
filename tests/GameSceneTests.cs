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
}
