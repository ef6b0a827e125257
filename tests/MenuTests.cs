using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void MenuOpensWithPanelsHiddenBannersShownAndSoundFromPrefs()
    {
        PlayerPrefs.SetInt("soundOff", 1);
        CanvasButtons menu = Menu();

        foreach (Transform t in new[] { menu.scrollViewMaps, menu.ShowRoom, menu.scrollViewCars, menu.pannelButton, menu.BusShowRoom, menu.pannelForMode })
            Assert.False(t.gameObject.activeSelf, t.gameObject.name);
        foreach (GameObject o in new[] { menu.ExitPanel, menu.HelpPanel, menu.SongsPanel, menu.PakSongs })
            Assert.False(o.activeSelf, o.name);
        Assert.True(AdsManagerFb.instance.banner);
        Assert.True(AdsManager.Instance.banner1);
        Assert.Equal(54, menu.XpStyle.fontSize);
        Assert.Equal(54, menu.XPtextStyle.fontSize);
        Assert.Equal("Sound_off", menu.soundBtn.normal.background.name);
        Assert.Equal(0, AudioListener.volume);

        PlayerPrefs.SetInt("soundOff", 0);
        menu = Menu();
        Assert.Equal("Sound_on", menu.soundBtn.normal.background.name);
        Assert.Equal(1, AudioListener.volume);
    }

    static string Card(int i)
    {
        return Host.menu.pannel.GetChild(i).GetComponent<Image>().sprite.name;
    }

    [Fact]
    public void NewPlayersMapCardsAreLockedAndABoughtMapShowsUnlockedAtOnce()
    {
        CanvasButtons menu = Menu();
        menu.ShowRoomNext();
        Host.Frame();
        Assert.Equal(new[] { "2_locked", "3_locked", "4_locked" }, new[] { Card(1), Card(2), Card(3) });

        PlayerPrefs.SetInt("TotalCoins", 50000);
        PlayerPrefs.SetInt("ExperirnceLevel", 7);
        menu.Unlock2();
        Assert.Equal("2_unlocked", Card(1));
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
    }

    [Fact]
    public void CarFourCanBeChosenOnceBought()
    {
        PlayerPrefs.SetInt("TotalDaimonds", 180);
        CanvasButtons menu = Menu();
        menu.UnclockCar4Daimond();
        menu.scrollViewCars.gameObject.SetActive(true);
        Host.carPages.horizontalNormalizedPosition = 1;

        menu.PlayCar();

        Assert.Equal(4, PlayerPrefs.GetInt("EnableCar"));
        Assert.True(menu.scrollViewMaps.gameObject.activeSelf);
        Assert.False(menu.scrollViewCars.gameObject.activeSelf);
    }
}
