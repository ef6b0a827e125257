using UnityEngine;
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
}
