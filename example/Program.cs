// Plays one session of the game through its scripts and prints what each step shows.
using System;
using System.Linq;
using UnityEngine;

static class Program
{
    static void Show(string step, string what)
    {
        Console.WriteLine("== " + step + ": " + what);
    }

    /// <summary>
    /// Each Host.Frame clears GUI.drawn before OnGUI runs. So after a click, one more frame runs
    /// before the drawn state is read: the click frame acts on the click, and the next frame draws
    /// the result.
    /// </summary>
    static void Main()
    {
        // Level 0 is the menu; the first frame runs its OnGUI, so the play button is in GUI.drawn.
        Host.Load(0);
        Host.Frame();
        Show("Menu", "coins " + Host.menu.Text1.text + ", play button drawn " + GUI.drawn.Contains(Host.menu.playBtn) + ", banners " + AdsManager.Instance.banner1 + "/" + AdsManagerFb.instance.banner);
        Host.Frame(Host.Play);
        Host.Frame();
        Show("Play", "showroom open " + Host.menu.BusShowRoom.gameObject.activeSelf + ", menu buttons drawn " + GUI.drawn.Contains(Host.menu.playBtn));
        Host.menu.ShowRoomNext();
        Host.Frame();
        Show("Showroom next", "maps open " + Host.menu.scrollViewMaps.gameObject.activeSelf + ", cards " + string.Join(" ", Enumerable.Range(1, 3).Select(i => Host.menu.pannel.GetChild(i).GetComponent<UnityEngine.UI.Image>().sprite.name)));
        // Map 1 sets the lane count and opens the mode panel at once, without a frame.
        Host.menu.playScene1();
        Show("Map 1", "lanes " + PlayerPrefs.GetInt("NoOfLanes") + ", mode panel open " + Host.menu.pannelForMode.gameObject.activeSelf);
        // TwoWay only asks for level 1; the frame loads it at its end. Host.Load then points
        // Host.carController and Host.hud at the new scene's objects.
        Host.menu.TwoWay();
        Host.Frame();
        Show("Two way", "level " + Application.loadedLevel + " loaded, car " + Host.carController.cars.Single(c => c.activeSelf).name);
        // The contacts take effect at once; the frame lets the HUD update its coin label and the
        // magnet pull the coins.
        Host.PickUp(Host.coin);
        Host.PickUp(Host.magnet);
        Host.Frame();
        Show("Pickups", "coin text " + Host.hud.CoinText.text + ", magnet " + powerUpsTrigger.magnet);
        Show("Magnet", "coins pulled to " + Host.pulledCoin.transform.position + " and " + Host.magnetCoin.transform.position);
        Host.Frame(Host.Horn);
        Host.Frame();
        Show("Horn", "playing " + Host.hud.BusHorn.isPlaying + " at volume " + Host.hud.BusHorn.volume);
        // The pause screen is drawn in the click's own frame, so no second frame is needed before
        // the check.
        Host.Frame(Host.Pause);
        Show("Pause", "paused " + gamemanager.gamepaused + ", time scale " + Time.timeScale + ", resume shown " + GUI.drawn.Contains(Host.hud.resumeBtn));
        Host.Frame(Host.Resume);
        Host.Frame();
        Show("Resume", "paused " + gamemanager.gamepaused + ", time scale " + Time.timeScale + ", audio " + Host.hud.AS.enabled);
        GUIManagerScript.Instance.GameOver();
        Host.Frame();
        // The game-over screen draws exactly one label, the run's coin count, so Single finds it.
        Show("Game over", "screen shows" + GUI.drawn.OfType<string>().Single() + " coins, total coins " + PlayerPrefs.GetInt("TotalCoins"));
        // Home asks for level 0; the following frame runs the reloaded menu, which shows the new
        // balance.
        Host.Frame(Host.OverHome);
        Host.Frame();
        Show("Home", "level " + Application.loadedLevel + ", menu coins " + Host.menu.Text1.text);
    }
}
