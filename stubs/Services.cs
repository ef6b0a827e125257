// Stand-ins for outside services: the Android local-notification plugin (a device) and the two ad
// managers (ad services). They keep what the game asked of them; nothing is shown or fetched.
using System.Collections.Generic;
using UnityEngine;

public static class LocalNotification
{
    public enum NotificationExecuteMode { ExactAndAllowWhileIdle }

    /// <summary>What is scheduled, by id: a later call under the same id replaces it.</summary>
    public static readonly Dictionary<int, (long delay, string title, string message)> scheduled = new Dictionary<int, (long, string, string)>();

    public static void SendNotification(int id, long delay, string title, string message, Color32 bgColor, bool sound, bool vibrate, bool lights, string bigIcon, NotificationExecuteMode executeMode)
    {
        scheduled[id] = (delay, title, message);
    }
}

public class AdsManager
{
    public static AdsManager Instance = new AdsManager();
    public bool banner, banner1;
    public int interstitials;

    public void showBanner() { banner = true; }
    public void hideBanner() { banner = false; }
    public void showBanner1() { banner1 = true; }
    public void hideBanner1() { banner1 = false; }
    public void ShowInterstitail() { interstitials++; }
}

public class AdsManagerFb
{
    public static AdsManagerFb instance = new AdsManagerFb();
    public bool banner, rectangle;
    public int interstitials;

    public void ShowBanner() { banner = true; }
    public void HideBanner() { banner = false; }
    public void ShowRectangle() { rectangle = true; }
    public void HideRectangle() { rectangle = false; }
    public void ShowInterstitialFB() { interstitials++; }
}
