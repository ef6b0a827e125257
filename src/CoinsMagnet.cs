using UnityEngine;

public class CoinsMagnet : MonoBehaviour {

	private GameObject player;
	// Use this for initialization
	void Start () {
	
		player = GameObject.Find ("Car");
	}
	
	// Update is called once per frame
	void Update () {
	
		// The pull only acts beyond 5 units and moves at most 1 unit per frame, so the coin stops
		// about 5 units short.
		if(powerUpsTrigger.magnet && Vector3.Distance (player.transform.position, this.transform.position) > 5f){
			
			this.transform.position = Vector3.MoveTowards(this.transform.position,player.transform.position , 1f);

		}

	}
}
