using UnityEngine;

/// <summary>
/// The state of the run that the HUD reads: failed, finished and paused.
/// </summary>
public class gamemanager : MonoBehaviour
{
    public static bool gamefailed;
    public static bool gamefinished;
    public static bool gamepaused;
}
