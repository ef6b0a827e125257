/*
 * Spins the object each physics step and, while powerUpsTrigger.magnet is set within 100 units of
 * Car, pulls it toward Car's particlePoint.
 */
using UnityEngine;

public class CoinsRotate : MonoBehaviour {

 
	private GameObject player;
	void Start () {
	
		player = GameObject.Find ("Car");
	}
	

	void FixedUpdate () {

		this.transform.Rotate (0, 6.5f, 0);

		if(powerUpsTrigger.magnet && Vector3.Distance (player.transform.position, this.transform.position) < 100f){

			this.transform.position = Vector3.MoveTowards(this.transform.position,player.transform.Find("particlePoint").position , 3f);

		}

		

	}
}
