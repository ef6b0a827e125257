/*
 * Drives the game's main menu. An OnGUI layer draws the play, help, exit and sound buttons, while
 * uGUI panels hold the bus showroom, the car carousel, the map list and the mode panel; public
 * handlers move between these by turning GameObjects on and off. The private layer field is the
 * shared state: OnGUI draws the main buttons only while it is mainLayer, and every back handler
 * resets it there. Progress and choices live in PlayerPrefs: coin and diamond totals, Car<n>
 * ownership flags, scene unlock flags, and the EnableCar, NoOfLanes, TwoWay and TimeBeat values.
 * Those values are written along the path from Play to showroom to maps to mode, before a scene is
 * loaded by build index.
 */
using UnityEngine;
using UnityEngine.UI.Extensions;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CanvasButtons : MonoBehaviour
{
    /// <summary>
    /// Must carry a CanvasScript component. The Unlock methods call its updateCanvas after a
    /// purchase, so a missing component would throw at that point.
    /// </summary>
    public Transform pannel;
    public Transform scrollViewCars;
    public Transform scrollViewMaps;
    public Transform ShowRoom;
    public Transform ShowRoomCamera;
    /// <summary>
    /// Child 0 is never touched by Update. Children 1 to 4 are toggled so that only the child
    /// matching the current carousel page can be visible.
    /// </summary>
    public Transform pannelButton;
    public Transform pannelForMode;
    public Transform carpanel;
    public Transform BusShowRoom;
    public Texture coin;
    public Texture daimond;
    public GUIStyle coinStyle;
    public GUIStyle daimondStyle;
    public GUIStyle XpStyle;
    public GUIStyle playBtn;
    public GUIStyle moreBtn;
    public GUIStyle shareBtn;
    public GUIStyle soundBtn;
    public GUIStyle XPtextStyle;
    public GUIStyle songs;
    public Texture stageEmpty, stageFull;
    /// <summary>
    /// Only mainLayer makes OnGUI draw buttons. SceneLayer only hides MenuBg, and help draws
    /// nothing, so the Help or Exit panel is left on screen by itself.
    /// </summary>
    enum mainMenuLayer
    {
        mainLayer,
        SceneLayer,
        CarLayer,
        help,

    };
    /// <summary>
    /// Starts at mainLayer, both as the enum's default value and through Start.
    /// </summary>
    mainMenuLayer layer;

    int xpstage;
    int xp;

    public AudioSource ClickSound;
    public Image MenuBg;
    public Image CarSelectionBg;
    public Image simpleBg;
    public GameObject ExitPanel;
    public GameObject HelpPanel;
    public GameObject SongsPanel;
    public GameObject PakSongs;

    public Text Text1;
    bool check;
    // Use this for initialization
    void Start()
    {
  
        // Both banner calls run before any panel is touched, so the banners are requested as soon
        // as the menu scene starts.
        AdsManagerFb.instance.ShowBanner();
        AdsManager.Instance.showBanner1();
        simpleBg.enabled = false;
        // Every sub-screen starts hidden, so the OnGUI buttons of mainLayer are the only way into
        // the flow.
        scrollViewMaps.gameObject.SetActive(false);
        BusShowRoom.gameObject.SetActive(false);

        ExitPanel.SetActive(false);
        HelpPanel.SetActive(false);
        SongsPanel.SetActive(false);
        PakSongs.SetActive(false);
        print("Main");
        xpstage = 0;
        xp = PlayerPrefs.GetInt("ExperirnceLevel");
        for (int i = 0; i < 10; i++)
        {
            if (PlayerPrefs.GetInt(xp + "stage" + i) == 1)
            {
                xpstage = xpstage + 1;
            }
        }


        layer = mainMenuLayer.mainLayer;
        scrollViewCars.gameObject.SetActive(false);

        ShowRoom.gameObject.SetActive(false);
        ShowRoomCamera.gameObject.SetActive(false);
        pannelButton.gameObject.SetActive(false);
        pannelForMode.gameObject.SetActive(false);

        // Font size scales with screen width. For example, a width of 1080 gives (int)(1080 ×
        // 0.05) = 54.
        XpStyle.fontSize = (int)(Screen.width * 0.05f);

        XPtextStyle.fontSize = (int)(Screen.width * 0.05f);

        // PlayerPrefs.GetInt returns 0 for a missing key, so on a first run sound is on. The
        // button texture and the global AudioListener volume are both set from the one stored
        // flag.
        if (PlayerPrefs.GetInt("soundOff") == 0)
        {
            soundBtn.normal.background = Resources.Load("Sound_on") as Texture2D;
            AudioListener.volume = 1;
        }
        else
        {
            soundBtn.normal.background = Resources.Load("Sound_off") as Texture2D;
            AudioListener.volume = 0;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Read every frame, so a purchase made by any handler shows in the label on the next
        // frame.
        Text1.text = PlayerPrefs.GetInt("TotalCoins").ToString();
        if (pannelButton.gameObject.activeSelf)
        {
			// Shows the unlock button for the car on the current carousel page only while that car
			// is unowned. For example, on page 2 with Car2 at 0, child 2 is shown and children 1,
			// 3 and 4 are hidden; once Car2 becomes 1, child 2 is hidden as well. Pages outside 0
			// to 4 match no case and leave the buttons as they were.
			switch (scrollViewCars.GetComponent<ScrollSnap>().CurrentPage())
            {
                case 0:
                    // Page 0 is the free car, so every unlock child is hidden.
                    for (int i = 1; i < pannelButton.childCount; i++)
                    {
                        pannelButton.GetChild(i).gameObject.SetActive(false);
                    }
                    break;
                case 1:
                    for (int i = 1; i < pannelButton.childCount; i++)
                    {
                        if (i != 1)
                        {
                            pannelButton.GetChild(i).gameObject.SetActive(false);
                        }
                        else if (PlayerPrefs.GetInt("Car" + i) == 0)
                        {
                            pannelButton.GetChild(i).gameObject.SetActive(true);
                        }
                        else
                        {
                            pannelButton.GetChild(i).gameObject.SetActive(false);
                        }
                    }
                    break;
                case 2:
                    for (int i = 1; i < pannelButton.childCount; i++)
                    {
                        if (i != 2)
                        {
                            pannelButton.GetChild(i).gameObject.SetActive(false);
                        }
                        else if (PlayerPrefs.GetInt("Car" + i) == 0)
                        {
                            pannelButton.GetChild(i).gameObject.SetActive(true);
                        }
                        else
                        {
                            pannelButton.GetChild(i).gameObject.SetActive(false);
                        }
                    }

                    break;
                case 3:
                    for (int i = 1; i < pannelButton.childCount; i++)
                    {
                        if (i != 3)
                        {
                            pannelButton.GetChild(i).gameObject.SetActive(false);
                        }
                        else if (PlayerPrefs.GetInt("Car" + i) == 0)
                        {
                            pannelButton.GetChild(i).gameObject.SetActive(true);
                        }
                        else
                        {
                            pannelButton.GetChild(i).gameObject.SetActive(false);
                        }
                    }
                    break;
                case 4:
                    for (int i = 1; i < pannelButton.childCount; i++)
                    {
                        if (i != 4)
                        {
                            pannelButton.GetChild(i).gameObject.SetActive(false);
                        }
                        else if (PlayerPrefs.GetInt("Car" + i) == 0)
                        {
                            pannelButton.GetChild(i).gameObject.SetActive(true);
                        }
                        else
                        {
                            pannelButton.GetChild(i).gameObject.SetActive(false);
                        }
                    }
                    break;


            }
        }
    }

    /// <summary>
    /// Moves from the bus showroom to the map list and requests an interstitial on the way.
    /// </summary>
    public void ShowRoomNext()
    {
        ClickSound.Play();
        BusShowRoom.gameObject.SetActive(false);
        scrollViewMaps.gameObject.SetActive(true);
        AdsManagerFb.instance.ShowInterstitialFB();
        print("map");


    }
   
    /// <summary>
    /// Closes the exit dialog. It hides the rectangle ad that the exit button opened, brings back
    /// the banner that button hid, and returns layer to mainLayer so OnGUI draws the menu again.
    /// </summary>
    public void ExitNo()
    {
        AdsManagerFb.instance.HideRectangle();
        AdsManagerFb.instance.ShowInterstitialFB();
        AdsManager.Instance.showBanner1();
        layer = mainMenuLayer.mainLayer;
        MenuBg.enabled = true;
        scrollViewMaps.gameObject.SetActive(false);
        BusShowRoom.gameObject.SetActive(false);

        ExitPanel.SetActive(false);
        layer = mainMenuLayer.mainLayer;
        ClickSound.Play();
        print("level Back");
    }
    /// <summary>
    /// Closes the help panel. Like ExitNo, the banner that the more button hid is restored and
    /// layer goes back to mainLayer.
    /// </summary>
    public void HelpNo()
    {
        AdsManagerFb.instance.ShowInterstitialFB();

        AdsManager.Instance.showBanner1();
        layer = mainMenuLayer.mainLayer;
        MenuBg.enabled = true;
        scrollViewMaps.gameObject.SetActive(false);
        BusShowRoom.gameObject.SetActive(false);

        HelpPanel.SetActive(false);
        layer = mainMenuLayer.mainLayer;
        ClickSound.Play();
        print("level Back");
    }
    public void SongsBack()
    {
        // GameObject.Find only returns active objects, so this expects objects named PakSongs and
        // Main Camera to be active. If either is missing, the call on the null result throws
        // before the panels are reset.
        GameObject.Find("PakSongs").SetActive(false);
        GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = true;
        layer = mainMenuLayer.mainLayer;
        MenuBg.enabled = true;
        scrollViewMaps.gameObject.SetActive(false);
        BusShowRoom.gameObject.SetActive(false);

        HelpPanel.SetActive(false);
        SongsPanel.SetActive(false);
        layer = mainMenuLayer.mainLayer;
        ClickSound.Play();
        print("level Back");
    }
    /// <summary>
    /// Application.Quit has no effect in the editor, so there only the log line shows.
    /// </summary>
    public void ExitYes()
    {
        Application.Quit();
        print("ExitExit");

    }

    public void playScene1()
    {
        ClickSound.Play();
        // The three playScene handlers differ only in the NoOfLanes value they store (2, 1 or 0)
        // before the mode panel opens.
        PlayerPrefs.SetInt("NoOfLanes", 2);
        scrollViewMaps.gameObject.SetActive(false);
        pannelForMode.gameObject.SetActive(true);

        print("next play for select the scene");
    }
    public void playScene2()
    {
        PlayerPrefs.SetInt("NoOfLanes", 1);
        scrollViewMaps.gameObject.SetActive(false);
        pannelForMode.gameObject.SetActive(true);
    }
    public void playScene3()
    {
        PlayerPrefs.SetInt("NoOfLanes", 0);
        scrollViewMaps.gameObject.SetActive(false);
        pannelForMode.gameObject.SetActive(true);
    }
   
    /// <summary>
    /// Stores one-way, non-timed mode and loads build index 1 without touching the ads. TwoWay does
    /// the same with the flag at 1 and hides the banners first.
    /// </summary>
    public void OneWay()
    {
        ClickSound.Play();
        PlayerPrefs.SetInt("TwoWay", 0);
        PlayerPrefs.SetInt("TimeBeat", 0);
        Application.LoadLevel(1);
        print("OneWay");
    }
    public void TwoWay()
    {
        ClickSound.Play();
        PlayerPrefs.SetInt("TwoWay", 1);
        PlayerPrefs.SetInt("TimeBeat", 0);
        AdsManagerFb.instance.HideBanner();
        AdsManager.Instance.hideBanner();
        AdsManager.Instance.ShowInterstitail();
        Application.LoadLevel(1);
        print("TwoWay");
    }


    /// <summary>
    /// Loads build index 2 with the same flags as Sindh, but also hides both banners and requests
    /// an interstitial first.
    /// </summary>
    public void Azadi()
    {
        ClickSound.Play();
        PlayerPrefs.SetInt("TwoWay", 1);
        PlayerPrefs.SetInt("TimeBeat", 0);
        AdsManagerFb.instance.HideBanner();
        AdsManager.Instance.hideBanner();
        AdsManager.Instance.ShowInterstitail();
        Application.LoadLevel(2);
        print("TwoWay");

    }
    public void Sindh()
    {
        ClickSound.Play();
        PlayerPrefs.SetInt("TwoWay", 1);
        PlayerPrefs.SetInt("TimeBeat", 0);
        Application.LoadLevel(2);
        print("TwoWay");
    }
    /// <summary>
    /// Same flags as Sindh; only the build index differs (3 here, 4 for Balochistan).
    /// </summary>
    public void KPK()
    {
        ClickSound.Play();
        PlayerPrefs.SetInt("TwoWay", 1);
        PlayerPrefs.SetInt("TimeBeat", 0);
        Application.LoadLevel(3);
        print("TwoWay");
    }
    public void Balochistan()
    {
        ClickSound.Play();
        PlayerPrefs.SetInt("TwoWay", 1);
        PlayerPrefs.SetInt("TimeBeat", 0);
        Application.LoadLevel(4);
        print("TwoWay");
    }

    /// <summary>
    /// The int overload of Random.Range excludes its upper bound, so TwoWay is stored as 0 or 1
    /// with even odds, and TimeBeat is set to 1.
    /// </summary>
    public void Timebeat()
    {
        ClickSound.Play();
        PlayerPrefs.SetInt("TwoWay", UnityEngine.Random.Range(0, 2));
        PlayerPrefs.SetInt("TimeBeat", 1);
        Application.LoadLevel(1);
        print("TimeBase");

    }

    public void PlayCar()
    {
        ClickSound.Play();
		// A car is recorded in "EnableCar" and the map list opens only when that car is owned
		// ("Car<n>" == 1). If the car is locked, pressing play does nothing, and the unlock button
		// from Update stays visible.
		switch (scrollViewCars.GetComponent<ScrollSnap>().CurrentPage())
        {
            // Page 0 is the free car, so it opens the maps without any ownership check.
            case 0:
                PlayerPrefs.SetInt("EnableCar", 0);
                scrollViewMaps.gameObject.SetActive(true);
                scrollViewCars.gameObject.SetActive(false);
                pannelButton.gameObject.SetActive(false);
                ShowRoom.gameObject.SetActive(false);
                ShowRoomCamera.gameObject.SetActive(false);
                simpleBg.enabled = true;
                break;
            case 1:
                if (PlayerPrefs.GetInt("Car1") == 1)
                {
                    PlayerPrefs.SetInt("EnableCar", 1);
                    scrollViewMaps.gameObject.SetActive(true);
                    scrollViewCars.gameObject.SetActive(false);
                    pannelButton.gameObject.SetActive(false);
                    ShowRoom.gameObject.SetActive(false);
                    ShowRoomCamera.gameObject.SetActive(false);
                    simpleBg.enabled = true;
                }
                break;
            case 2:
                if (PlayerPrefs.GetInt("Car2") == 1)
                {
                    PlayerPrefs.SetInt("EnableCar", 2);
                    scrollViewMaps.gameObject.SetActive(true);
                    scrollViewCars.gameObject.SetActive(false);
                    pannelButton.gameObject.SetActive(false);
                    ShowRoom.gameObject.SetActive(false);
                    ShowRoomCamera.gameObject.SetActive(false);
                    simpleBg.enabled = true;
                }
                break;
            case 3:
                if (PlayerPrefs.GetInt("Car3") == 1)
                {
                    PlayerPrefs.SetInt("EnableCar", 3);
                    scrollViewMaps.gameObject.SetActive(true);
                    scrollViewCars.gameObject.SetActive(false);
                    pannelButton.gameObject.SetActive(false);
                    ShowRoom.gameObject.SetActive(false);
                    ShowRoomCamera.gameObject.SetActive(false);
                    simpleBg.enabled = true;
                }
                break;
            case 4:
                if (PlayerPrefs.GetInt("Car4") == 1)
                {
                    PlayerPrefs.SetInt("EnableCar", 4);
                    scrollViewMaps.gameObject.SetActive(true);
                    scrollViewCars.gameObject.SetActive(false);
                    pannelButton.gameObject.SetActive(false);
                    ShowRoom.gameObject.SetActive(false);
                    ShowRoomCamera.gameObject.SetActive(false);
                    simpleBg.enabled = true;
                }
                break;


        }

    }
    /// <summary>
    /// Scene unlocks need both coins and experience level. For example, with 60000 coins at level
    /// 8, the total drops to 10000 and UnlockScene2 becomes 1. With 60000 coins at level 6 nothing
    /// changes, and no message is shown.
    /// </summary>
    public void Unlock2()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= 50000 && PlayerPrefs.GetInt("ExperirnceLevel") >= 7)
        {

            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 50000);
            PlayerPrefs.SetInt("UnlockScene2", 1);

            // The canvas refresh runs after the purchase is recorded, so the card shows it.
            pannel.GetComponent<CanvasScript>().updateCanvas();
        }


    }

    /// <summary>
    /// Costs 100000 coins and needs level 15 or higher.
    /// </summary>
    public void Unlock3()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= 100000 && PlayerPrefs.GetInt("ExperirnceLevel") >= 15)
        {

            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 100000);
            PlayerPrefs.SetInt("UnlockScene3", 1);

            pannel.GetComponent<CanvasScript>().updateCanvas();
        }


    }
    /// <summary>
    /// Costs 150000 coins and needs level 23 or higher.
    /// </summary>
    public void Unlock4()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= 150000 && PlayerPrefs.GetInt("ExperirnceLevel") >= 23)
        {

            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 150000);
            PlayerPrefs.SetInt("UnlockScene4", 1);

            pannel.GetComponent<CanvasScript>().updateCanvas();
        }


    }
    /// <summary>
    /// A car unlock only writes Car&lt;n&gt; = 1. Update hides that car's unlock button on the next
    /// frame, and PlayCar then lets the car through. Car 1 needs coins only.
    /// </summary>
    public void UnclockCar1Coins()
    {
     
        if (PlayerPrefs.GetInt("TotalCoins") >= 10000)
        {

            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 10000);
            PlayerPrefs.SetInt("Car1", 1);
        }
    }

    /// <summary>
    /// Car 2 can be bought with 15000 coins at level 10 or higher, or with 40 diamonds through
    /// UnclockCar2Daimond. Both paths set the same flag.
    /// </summary>
    public void UnclockCar2Coins()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= 15000 && PlayerPrefs.GetInt("ExperirnceLevel") >=10)
        {

            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 15000);
            PlayerPrefs.SetInt("Car2", 1);
        }
    }

    /// <summary>
    /// If diamonds are short, nothing is deducted and ownership stays unchanged.
    /// </summary>
    public void UnclockCar2Daimond()
    {
        if (PlayerPrefs.GetInt("TotalDaimonds") >= 40)
        {
            PlayerPrefs.SetInt("TotalDaimonds", PlayerPrefs.GetInt("TotalDaimonds") - 40);
            PlayerPrefs.SetInt("Car2", 1);
        }
    }
    public void UnclockCar3Daimond()
    {
        if (PlayerPrefs.GetInt("TotalDaimonds") >= 90)
        {
            PlayerPrefs.SetInt("TotalDaimonds", PlayerPrefs.GetInt("TotalDaimonds") - 90);
            PlayerPrefs.SetInt("Car3", 1);
        }


    }

    /// <summary>
    /// Leaves the car carousel. Because layer returns to mainLayer, OnGUI draws the main buttons
    /// again on its next pass.
    /// </summary>
    public void backcar()
    {
        layer = mainMenuLayer.mainLayer;
        scrollViewCars.gameObject.SetActive(false);
        ShowRoom.gameObject.SetActive(false);
        ShowRoomCamera.gameObject.SetActive(false);
        pannelButton.gameObject.SetActive(false);
        ClickSound.Play();

    }
    /// <summary>
    /// Steps back from the map list to the bus showroom. The layer is unchanged, so the OnGUI
    /// buttons stay hidden.
    /// </summary>
    public void mapback()
    {
        simpleBg.enabled = true;
        scrollViewMaps.gameObject.SetActive(false);
        BusShowRoom.gameObject.SetActive(true);
        ClickSound.Play();
        print("level Back");
    }

    /// <summary>
    /// Leaves the showroom for the main menu. Setting layer to mainLayer is what brings back the
    /// OnGUI buttons.
    /// </summary>
    public void ShowBack()
    {
        AdsManager.Instance.ShowInterstitail();
        layer = mainMenuLayer.mainLayer;
        MenuBg.enabled = true;
        scrollViewMaps.gameObject.SetActive(false);
        BusShowRoom.gameObject.SetActive(false);
        ClickSound.Play();
        print("level Back");
    }
    /// <summary>
    /// Steps back from the mode panel to the map list without resetting NoOfLanes; the next
    /// playScene call overwrites it.
    /// </summary>
    public void moodback()
    {
        ClickSound.Play();
        pannelForMode.gameObject.SetActive(false);
        scrollViewMaps.gameObject.SetActive(true);

        print("level xxxxxxxxxxx");


    }

    public void UnclockCar4Daimond()
    {
        if (PlayerPrefs.GetInt("TotalDaimonds") >= 180)
        {
            PlayerPrefs.SetInt("TotalDaimonds", PlayerPrefs.GetInt("TotalDaimonds") - 180);
            PlayerPrefs.SetInt("Car4", 1);
        }


    }
    /// <summary>
    /// OnGUI can run several times per frame, once per GUI event. GUI.Button returns true only for
    /// the event in which the click lands, so each branch below runs once per press. The background
    /// toggles are repeated on every call.
    /// </summary>
    void OnGUI()
    {
        switch (layer)
        {
            case mainMenuLayer.mainLayer:
                MenuBg.enabled = true;
                CarSelectionBg.enabled = false;


                // Rectangles are fractions of the screen. For example, on a 1920×1080 screen the
                // play button sits at x 624, y 324, and measures 672 by about 76 pixels.
                if (GUI.Button(new Rect(Screen.width * 0.325f, Screen.height * 0.3f, Screen.width * 0.35f, Screen.height * 0.07f), string.Empty, playBtn))
                {
                    scrollViewMaps.gameObject.SetActive(false);
                    scrollViewCars.gameObject.SetActive(false);
                    pannelButton.gameObject.SetActive(false);
                    ShowRoom.gameObject.SetActive(false);
                    ShowRoomCamera.gameObject.SetActive(false);
                    simpleBg.enabled = true;

                    BusShowRoom.gameObject.SetActive(true);
                    // Setting SceneLayer stops the main buttons from being drawn while the
                    // showroom is open.
                    layer = mainMenuLayer.SceneLayer;

                    print("PlayBtn");

                }





                // Opens the help panel and sets layer to help, so no OnGUI button can be pressed
                // over it. HelpNo is the way back.
                if (GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.4f, Screen.width * 0.35f, Screen.height * 0.07f), string.Empty, moreBtn))
                {
                    AdsManager.Instance.ShowInterstitail();
                    AdsManager.Instance.hideBanner1();
                    AdsManagerFb.instance.HideRectangle();
                    print("Help");
                    HelpPanel.SetActive(true);
                    ExitPanel.SetActive(false);
                    layer = mainMenuLayer.help;
                    ClickSound.Play();
                }
                // Opens the exit dialog, despite the shareBtn style. The rectangle ad is hidden
                // and then shown again, so it is requested fresh each time the dialog opens.
                if (GUI.Button(new Rect(Screen.width * 0.55f, Screen.height * 0.4f, Screen.width * 0.35f, Screen.height * 0.07f), string.Empty, shareBtn))
                {
                    AdsManagerFb.instance.HideRectangle();
                    AdsManager.Instance.hideBanner1();
                    AdsManagerFb.instance.ShowRectangle();
                    AdsManager.Instance.ShowInterstitail();

                    ExitPanel.SetActive(true);
                    HelpPanel.SetActive(false);
                    layer = mainMenuLayer.help;
                    ClickSound.Play();
                }

                // Flips the stored soundOff flag, the texture and the global volume together, so a
                // restart's Start reproduces the same state.
                if (GUI.Button(new Rect(Screen.width * 0.03f, Screen.height * 0.3f, Screen.width * 0.11f, Screen.height * 0.07f), string.Empty, soundBtn))
                {
                    if (PlayerPrefs.GetInt("soundOff") == 0)
                    {
                        soundBtn.normal.background = Resources.Load("Sound_off") as Texture2D;
                        AudioListener.volume = 0;
                        PlayerPrefs.SetInt("soundOff", 1);
                        ClickSound.Play();

                    }
                    else
                    {
                        soundBtn.normal.background = Resources.Load("Sound_on") as Texture2D;
                        AudioListener.volume = 1;
                        PlayerPrefs.SetInt("soundOff", 0);
                    }
                }

                break;

            // Only the menu background changes here; the showroom panels were already enabled by
            // the play button.
            case mainMenuLayer.SceneLayer:
                MenuBg.enabled = false;

                break;


        }
    }

    /// <summary>
    /// Schedules the same local notification with id 1 as OnApplicationPause, so both quitting and
    /// going to the background lead to the reminder.
    /// </summary>
    void OnApplicationQuit()
    {
        LocalNotification.SendNotification(
              1,
              7200,
              "Turbo Speed Rush",
              "Turbo Speed Rush waiting for ur responce. Challenge your freinds",
              new Color32(0xff, 0x44, 0x44, 255),
              true, true, true, "", LocalNotification.NotificationExecuteMode.ExactAndAllowWhileIdle
              );

    }

    void OnApplicationPause(bool paused)
    {
        // Unity calls this with true when the app loses focus and with false when it resumes. Only
        // the pause side schedules anything.
        if (paused)
        {
            LocalNotification.SendNotification(
                1,
                7200,
                "Turbo Speed Rush",
                "Turbo Speed Rush waiting for ur responce. Challenge your freinds",
                new Color32(0xff, 0x44, 0x44, 255),
                true, true, true, "", LocalNotification.NotificationExecuteMode.ExactAndAllowWhileIdle
                );

        }
    }

    /// <summary>
    /// Passes the given string straight to Application.OpenURL, so the caller supplies the full
    /// address.
    /// </summary>
    public void Links(string URL)
    {
        Application.OpenURL(URL);
    }
}
