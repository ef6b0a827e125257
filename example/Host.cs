// The engine's part, as Unity would do it: builds the menu scene (level 0) and the game scene
// (levels 1-4) with the objects, names and children that the scripts expect, wires their fields,
// runs frames, gives clicks, keys and trigger contacts, moves time on and loads the levels that the
// scripts ask for.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public static class Host
{
    public const float FrameSeconds = 0.02f;

    // Where the IMGUI buttons are on the 1080 x 1920 screen.
    public static readonly Vector3 Play = new Vector3(540, 634, 0), More = new Vector3(297, 826, 0), Share = new Vector3(783, 826, 0), Sound = new Vector3(92, 634, 0);
    public static readonly Vector3 Pause = new Vector3(983, 281, 0), Horn = new Vector3(918, 1026, 0);
    public static readonly Vector3 Resume = new Vector3(756, 506, 0), PausedRestart = new Vector3(756, 679, 0), PausedHome = new Vector3(756, 852, 0);
    public static readonly Vector3 OverRestart = new Vector3(756, 646, 0), OverHome = new Vector3(756, 819, 0);

    // The menu scene's scripts and objects.
    public static CanvasButtons menu;
    public static CanvasScript cards;
    public static ScrollSnap carPages;
    // The game scene's.
    public static GUIManagerScript hud;
    public static CarControllerScript carController;
    public static GameObject car, coin, pulledCoin, magnetCoin, magnet;

    static readonly HashSet<GameObject> awake = new HashSet<GameObject>(), started = new HashSet<GameObject>();

    static GameObject Make(string name, Transform parent = null)
    {
        GameObject o = new GameObject(name);
        o.transform.SetParent(parent);
        return o;
    }

    static T Make<T>(string name, Transform parent = null) where T : Component, new()
    {
        return Make(name, parent).AddComponent<T>();
    }

    static void BuildMenu()
    {
        Make("Main Camera").AddComponent<AudioSource>();
        Transform canvas = Make("Canvas").transform;
        menu = canvas.gameObject.AddComponent<CanvasButtons>();
        menu.MenuBg = Make<Image>("MenuBg", canvas);
        menu.CarSelectionBg = Make<Image>("CarSelectionBg", canvas);
        menu.simpleBg = Make<Image>("simpleBg", canvas);
        menu.ClickSound = Make<AudioSource>("ClickSound", canvas);
        menu.Text1 = Make<Text>("Text1", canvas);
        menu.scrollViewCars = Make("scrollViewCars", canvas).transform;
        carPages = menu.scrollViewCars.gameObject.AddComponent<ScrollSnap>();
        menu.pannelButton = Make("pannelButton", canvas).transform;
        for (int i = 0; i < 5; i++)
        {
            Make("Car" + i, menu.scrollViewCars);
            Make("UnlockCar" + i, menu.pannelButton);
        }
        menu.scrollViewMaps = Make("scrollViewMaps", canvas).transform;
        cards = Make<CanvasScript>("pannel", menu.scrollViewMaps);
        menu.pannel = cards.transform;
        Make("Map1", menu.pannel);
        for (int i = 2; i <= 4; i++)
        {
            Transform card = Make<Image>("Map" + i, menu.pannel).transform;
            for (int c = 0; c < 3; c++) Make("Child" + c, card);
        }
        menu.ShowRoom = Make("ShowRoom").transform;
        menu.ShowRoomCamera = Make("ShowRoomCamera").transform;
        menu.pannelForMode = Make("pannelForMode", canvas).transform;
        menu.carpanel = Make("carpanel", canvas).transform;
        menu.BusShowRoom = Make("BusShowRoom", canvas).transform;
        menu.ExitPanel = Make("ExitPanel", canvas);
        menu.HelpPanel = Make("HelpPanel", canvas);
        menu.SongsPanel = Make("SongsPanel", canvas);
        menu.PakSongs = Make("PakSongs", canvas);
    }

    static void BuildGame()
    {
        car = Make("Car");
        Make("particlePoint", car.transform).transform.position = new Vector3(0, 1, 2);
        carController = car.AddComponent<CarControllerScript>();
        car.AddComponent<powerUpsTrigger>();
        carController.cars = Enumerable.Range(0, 5).Select(i => Make("Bus" + i, car.transform)).ToArray();
        hud = Make<GUIManagerScript>("GUIManager");
        hud.CoinText = Make<Text>("CoinText");
        hud.BusHorn = Make<AudioSource>("BusHorn");
        hud.AS = Make<AudioScript>("Audio");
        hud.pauseBackground = new Texture2D { name = "pauseBackground" };
        hud.backGround = new Texture2D { name = "backGround" };
        coin = Pickup("Coin", new Vector3(0, 0, 5)); coin.AddComponent<CoinsRotate>();
        pulledCoin = Pickup("Coin", new Vector3(0, 0, 50)); pulledCoin.AddComponent<CoinsRotate>();
        magnetCoin = Pickup("Coin", new Vector3(0, 0, 20)); magnetCoin.AddComponent<CoinsMagnet>();
        magnet = Pickup("Magnet", new Vector3(0, 0, 10));
    }

    static GameObject Pickup(string tag, Vector3 position)
    {
        GameObject o = Make(tag);
        o.tag = tag;
        o.transform.position = position;
        o.AddComponent<Collider>();
        return o;
    }

    /// <summary>Replaces the loaded scene with level n, then wakes and starts its scripts.</summary>
    public static void Load(int level)
    {
        SceneManager.objects.Clear();
        awake.Clear();
        started.Clear();
        MonoBehaviour.RunCoroutines(true);
        SceneManager.loaded = level;
        SceneManager.requested = -1;
        if (level == 0) BuildMenu(); else BuildGame();
        Wake();
    }

    // Awake and then Start run once for each object, the first time that it is active.
    static void Wake()
    {
        Send("Awake", awake);
        Send("Start", started);
    }

    static void Send(string message, HashSet<GameObject> once = null)
    {
        foreach (GameObject o in SceneManager.objects.ToArray())
            if (o.activeInHierarchy && (once == null || once.Add(o))) o.SendMessage(message);
    }

    /// <summary>One frame, with the click and key that the player gives in it; a level that a
    /// script asked for loads at its end.</summary>
    public static void Frame(Vector3? click = null, bool escape = false)
    {
        Time.time += FrameSeconds * Time.timeScale;
        Wake();
        GUI.drawn.Clear();
        if (click != null) { GUI.clickX = click.Value.x; GUI.clickY = click.Value.y; }
        if (escape) Input.pressed.Add(KeyCode.Escape);
        Send("FixedUpdate");
        Send("Update");
        MonoBehaviour.RunCoroutines(false);
        Send("OnGUI");
        GUI.clickX = GUI.clickY = null;
        Input.pressed.Clear();
        if (SceneManager.requested >= 0) Load(SceneManager.requested);
    }

    public static void Wait(float seconds)
    {
        for (float t = 0; t < seconds; t += FrameSeconds) Frame();
    }

    /// <summary>The car drives into a pickup: the physics' trigger contact.</summary>
    public static void PickUp(GameObject pickup)
    {
        car.SendMessage("OnTriggerEnter", pickup.GetComponent<Collider>());
    }
}
