using UnityEngine;

public class HealthBar : MonoBehaviour
{
    // Reset to 100 by GUIManagerScript at the start of each run and on restart.
    public static int Health;
}
