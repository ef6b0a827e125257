using UnityEngine;

/// <summary>
/// The gameplay audio. Pause and game over disable it through GUIManagerScript.AS.
/// </summary>
public class AudioScript : MonoBehaviour
{
}
