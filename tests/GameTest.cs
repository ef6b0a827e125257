using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh install would: PlayerPrefs, the statics and the services are clean.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        AdsManager.Instance = new AdsManager();
        AdsManagerFb.instance = new AdsManagerFb();
        LocalNotification.scheduled.Clear();
        Application.openedURL = null;
        Time.timeScale = 1;
        AudioListener.volume = 1;
        gamemanager.gamefailed = gamemanager.gamefinished = gamemanager.gamepaused = false;
        GUIManagerScript.showUI = false;
        powerUpsTrigger.magnet = false;
        powerUpsTrigger.coinsInc = 0;
    }

    /// <summary>Loads the menu and runs its first frame.</summary>
    protected static CanvasButtons Menu()
    {
        Host.Load(0);
        Host.Frame();
        return Host.menu;
    }

    /// <summary>Loads game level n and runs its first frame.</summary>
    protected static GUIManagerScript Game(int level = 1)
    {
        Host.Load(level);
        Host.Frame();
        return Host.hud;
    }
}
