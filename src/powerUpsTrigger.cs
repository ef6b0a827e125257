using UnityEngine;

/// <summary>
/// Sits on the car. Counts the coins picked up in this run and turns the magnet on, which
/// CoinsRotate and CoinsMagnet read.
/// </summary>
public class powerUpsTrigger : MonoBehaviour
{
    public static bool magnet;
    public static int coinsInc;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Coin")
        {
            coinsInc = coinsInc + 1;
            other.gameObject.SetActive(false);
        }
        else if (other.tag == "Magnet")
        {
            magnet = true;
            other.gameObject.SetActive(false);
        }
    }
}
