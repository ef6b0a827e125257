/*
 * Runs the in-race interface with Unity's immediate-mode GUI. During play it shows a pause button
 * and a horn button; when paused it shows a panel with resume, home and restart; at game over it
 * shows a panel that banks the run's coins and offers home and restart. Panels are chosen from
 * static flags on gamemanager, powerUpsTrigger and this class, and Start resets these because
 * statics keep their values across scene loads. Update keeps the coin counter and font sizes
 * current and toggles pause on Escape, while OnGUI reads the flags each call. GameOver raises the
 * flag that brings up the result panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GUIManagerScript : MonoBehaviour
{

    public GUIStyle style;
    public GUIStyle scoreStyle;
    public GUIStyle coinStyle;
    public GUIStyle distanceStyle;

    public int bigCoins;
    public int coins;

    public int destroyVehicleTurbo;
    public int CoverDistance;
    public int destroyVehicleTrcuk;

    public int CollectNOS;
    public int destroyPoliceTruck;
    public int collectTruck;
    public int destroyPoliceTurbo;
    public int destroyVehiclesShield;

    public Texture turboOn;
    public Texture turboOff;

    public Texture backGround;
    public Texture pauseBackground;
    public Texture distanceBackTexture;
    public Texture goalBackTexture;

    /// <summary>
    /// Set by GameOver and cleared only in Start, so the game-over panel stays up until a scene
    /// loads.
    /// </summary>
    public static bool showUI;

    public Texture AlsoDownload;
    public GUIStyle homeBtn;
    public GUIStyle restartBtn;
    public GUIStyle resumeBtn;
    public GUIStyle pauseBtnTex;
    public GUIStyle HornTex;


    public GUIStyle Hunter;
    public GUIStyle Monster;
    public GUIStyle Archer;
    public GUIStyle Army;
    public GUIStyle ChristmasTractor;
    public Sprite coinTexture;

    public static bool goalAchived;
    public static bool onetime;

    public Text CoinText;

    public static GUIManagerScript Instance;

    public AudioSource BusHorn;
    /// <summary>
    /// Horn state: 0 is idle, 1 means the horn button requested a play, and 2 means playing until
    /// waitfor resets it to 0.
    /// </summary>
    public int playaudio;
    public AudioScript AS;

    private bool bankCoins = true;

    private void Awake()
    {
        Instance = this;

    }
    /// <summary>
    /// Without these resets, a restart or return would begin with the previous run's health, pause,
    /// game-over and coin state.
    /// </summary>
    void Start()
    {
        print("gamePlay and hide banners");
        HealthBar.Health = 100;
        bankCoins = true;
        goalAchived = false;
        onetime = true;
        showUI = false;
        gamemanager.gamepaused = false;
        powerUpsTrigger.coinsInc = 0;
        powerUpsTrigger.magnet = false;
        AS.enabled = true;
        AdsManager.Instance.showBanner();
        AdsManager.Instance.hideBanner1();
        AdsManagerFb.instance.HideRectangle();
    }
    void Update()
    {

        // Shows this run's coins only; they join TotalCoins when the game-over panel first draws.
        CoinText.text = powerUpsTrigger.coinsInc.ToString();

        // Font sizes follow screen height. For example, 1080 × 0.035 = 37.8, which is truncated to
        // 37.
        style.fontSize = (int)(Screen.height * 0.035f);
        scoreStyle.fontSize = (int)(Screen.height * 0.035f);
        coinStyle.fontSize = (int)(Screen.height * 0.035f);
        distanceStyle.fontSize = (int)(Screen.height * 0.0375f);

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape toggles pause only while the run has not failed. Setting Time.timeScale to 0
            // freezes physics and scaled-time updates.
            if (!gamemanager.gamefailed)
            {
                if (!gamemanager.gamepaused)
                {
                    AudioListener.volume = 0;
                    Time.timeScale = 0;
                    AudioListener.volume = 0f;
                    gamemanager.gamepaused = true;
                    print("escape");
                }
                else
                {
                    Time.timeScale = 1;
                    gamemanager.gamepaused = false;
                    AdsManager.Instance.hideBanner1();
                    AdsManagerFb.instance.HideRectangle();
                }
            }
        }

        // A request from the horn button is played once and moved to state 2, so further presses
        // are ignored until waitfor finishes.
        if (playaudio == 1)
        {
            playaudio = 2;
            BusHorn.volume = 0.5f;
            BusHorn.Play();
            Debug.Log("s");
            StartCoroutine(waitfor());
        }
    }

    IEnumerator waitfor()
    {
        // WaitForSeconds counts scaled time, so while the game is paused the 8.5-second lockout
        // does not advance.
        yield return new WaitForSeconds(8.5f);
        playaudio = 0;
    }

    /// <summary>
    /// Unity calls OnGUI once per GUI event, several times per frame, so the code here runs
    /// repeatedly within a frame.
    /// </summary>
    void OnGUI()
    {
        if (!gamemanager.gamefailed && !gamemanager.gamefinished && !gamemanager.gamepaused)
        {

            // Every coordinate, including y, is a fraction of Screen.width. On a 1080-wide screen
            // the button sits at (918, 216) and is 129.6 pixels square.
            if (GUI.Button(new Rect(Screen.width * 0.85f, Screen.width * 0.2f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, pauseBtnTex) || (Input.GetKey(KeyCode.Escape))
                    )
            {

                AudioListener.volume = 0;
                Time.timeScale = 0;

                gamemanager.gamepaused = true;
               AdsManager.Instance.showBanner1();
               AdsManager.Instance.ShowInterstitail();
                print("PauseBtn escape");
            }
            if (GUI.Button(new Rect(Screen.width * 0.8f, Screen.width * 0.9f, Screen.width * 0.1f, Screen.width * 0.1f), string.Empty, HornTex))
            {
                if (playaudio == 0)
                {
                    playaudio = 1;
                }
            }
            Rect goalRect = new Rect(Screen.width * 0.8f, Screen.height * 0.2f, Screen.width * 0.2f, Screen.width * 0.4f);

            GUI.BeginGroup(goalRect);
            
             

            GUI.EndGroup();
        }

        if (gamemanager.gamepaused)
        {

            // Turned off each time the pause panel draws, and turned back on only by Resume or by
            // Start in a freshly loaded scene.
            AS.enabled = false;
            GUI.DrawTexture(new Rect(Screen.width * 0, Screen.height * 0, Screen.width * 1F, Screen.height * 1f), pauseBackground);
            if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.23f, Screen.width * 0.4f, Screen.width * 0.12f),
                           string.Empty, resumeBtn))
            {
                // Resume undoes the pause: time scale and volume go back to 1, and the pause-time
                // ads are hidden.
                Time.timeScale = 1;
                AS.enabled = true;
                AudioListener.volume = 1f;
                AdsManagerFb.instance.HideRectangle();
                AdsManager.Instance.hideBanner1();
                gamemanager.gamepaused = false;
            }

            if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.41f, Screen.width * 0.4f, Screen.width * 0.12f),
                            string.Empty, homeBtn))
            {
                // Time.timeScale and AudioListener.volume are global and persist across a scene
                // load, so both are reset before leaving. LoadLevel(0) opens the scene at build
                // index 0.
                Time.timeScale = 1;
                AudioListener.volume = 1f;
                AdsManagerFb.instance.HideRectangle();
                AdsManagerFb.instance.HideBanner();
               AdsManager.Instance.hideBanner();
               AdsManager.Instance.hideBanner1();
                Application.LoadLevel(0);
            }

            if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.32f, Screen.width * 0.4f, Screen.width * 0.12f),
                            string.Empty, restartBtn))
            {
                Time.timeScale = 1;
                AudioListener.volume = 1f;
                // Reloads the current scene, whose Start then resets the shared statics.
                Application.LoadLevel(Application.loadedLevel);
            }
        }



        if (showUI)
        {
            // bankCoins keeps the coins from being added to TotalCoins more than once, and keeps the
            // ads from being requested more than once. Without it, the repeated OnGUI calls would
            // bank the run's coins many times.
            if (bankCoins)
            {
                bankCoins = false;
                // Adds this run's coins to the saved total, with a missing key counting as 0. With
                // 1200 saved and 35 collected, 1235 is stored.
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + powerUpsTrigger.coinsInc);
                print("game is over");
                AudioListener.volume = 0f;
               AdsManager.Instance.ShowInterstitail();
                AdsManagerFb.instance.ShowRectangle();
            }
            // The result panel uses larger fonts than play. Update sets the play sizes back each
            // frame, and OnGUI sets these again before drawing.
            coinStyle.fontSize = (int)(Screen.height * 0.045f);
            distanceStyle.fontSize = (int)(Screen.height * 0.045f);
            coinStyle.fontStyle = FontStyle.Normal;
            distanceStyle.fontStyle = FontStyle.Normal;
            AS.enabled = false;
            GUI.DrawTexture(new Rect(Screen.width * 0, Screen.height * 0, Screen.width * 1F, Screen.height * 1f), backGround);

            if (PlayerPrefs.GetInt("TwoWay") == 1)
            {
                GUI.Label(new Rect(Screen.width * 0.19f, Screen.height * 0.3f, Screen.width * 0.6f, Screen.height * 0.2f), " " + powerUpsTrigger.coinsInc + string.Empty, coinStyle);
            }
            else
            {

                GUI.Label(new Rect(Screen.width * 0.19f, Screen.height * 0.3f, Screen.width * 0.6f, Screen.height * 0.2f), " " + powerUpsTrigger.coinsInc, coinStyle);
            }

            if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.39f, Screen.width * 0.4f, Screen.width * 0.13f),
                            string.Empty, homeBtn))
            {
                AudioListener.volume = 1f;
                AdsManagerFb.instance.HideRectangle();
                AdsManagerFb.instance.HideBanner();
               AdsManager.Instance.hideBanner();
               AdsManager.Instance.hideBanner1();
                Application.LoadLevel(0);
            }

            if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.3f, Screen.width * 0.4f, Screen.width * 0.13f),
                            string.Empty, restartBtn))
            {

                AudioListener.volume = 1f;
                Application.LoadLevel(Application.loadedLevel);
                // Runs after the reload is requested; the new scene's Start also sets Health to
                // 100.
                HealthBar.Health = 100;
            }
        }
    }

    void OnApplicationQuit()
    {
        // Schedules a local notification when the app quits. The pause handler below makes the
        // same call when the app goes to the background.
        LocalNotification.SendNotification(1, 7200, "Turbo Speed Rush", "Turbo Speed Rush waiting for ur responce. Challenge your freinds", new Color32(0xff, 0x44, 0x44, 255), true, true, true, "", LocalNotification.NotificationExecuteMode.ExactAndAllowWhileIdle);
    }
    void OnApplicationPause(bool paused)
    {
        if (paused)
        {
            LocalNotification.SendNotification(1, 7200, "Turbo Speed Rush", "Turbo Speed Rush waiting for ur responce. Challenge your freinds", new Color32(0xff, 0x44, 0x44, 255), true, true, true, "", LocalNotification.NotificationExecuteMode.ExactAndAllowWhileIdle);
        }
    }
    /// <summary>
    /// Ends the run by raising showUI; the game-over panel and coin banking follow on the next
    /// OnGUI.
    /// </summary>
    public void GameOver()
    {
        showUI = true;

    }
}
