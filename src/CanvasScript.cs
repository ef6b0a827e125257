/*
 * Sets the look of three scene-selection entries from saved PlayerPrefs values. For children 1 to
 * 3 of this object, it shows or hides a third sub-object against an ExperirnceLevel threshold and
 * picks a locked or unlocked sprite from an UnlockScene flag. Start applies these rules once and
 * then calls updateCanvas, which applies the same rules again. Both passes read only PlayerPrefs,
 * so the result depends only on what is stored when they run.
 */
using UnityEngine;
using UnityEngine.UI;
public class CanvasScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Starts at 1, so child 0 is never touched. Only indices 1 to 3 match a case, so children
		// past 3 are left as they are, and a canvas with fewer than four children simply skips the
		// missing cases.
		for (int i = 1; i < transform.childCount; i++) {
		

			switch (i) {
				case 1:
					// A missing ExperirnceLevel key reads as 0, which keeps child 2 shown. Example
					// with a stored level of 10: entry 1 hides it (10 ≥ 7), while entries 2 and 3
					// keep it shown (10 < 15, 10 < 23).
					if (PlayerPrefs.GetInt ("ExperirnceLevel") >= 7) {
						// Each of children 1 to 3 must have at least three children of its own, or
						// GetChild(2) throws.
						transform.GetChild (i).transform.GetChild (2).gameObject.SetActive (false);
					} else {
						transform.GetChild (i).transform.GetChild (2).gameObject.SetActive (true);
					}
				
					// Only the stored value 1 counts as unlocked. A missing key reads as 0, and
					// any value other than 1 gives the locked sprite.
					if (PlayerPrefs.GetInt ("UnlockScene2") == 1) {
						// Resources.Load looks the sprite up by name in a Resources folder and
						// returns null if nothing matches, which would leave the Image without a
						// sprite.
						transform.GetChild (i).transform.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("2_unlocked");
						transform.GetChild (i).transform.GetChild (0).gameObject.SetActive (false);
						transform.GetChild (i).transform.GetChild (1).gameObject.SetActive (true);
					
					} else {
						transform.GetChild (i).transform.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("2_locked");
						// Both branches end with child 0 hidden and child 1 shown, so the sprite
						// is what tells the two states apart.
						transform.GetChild (i).transform.GetChild (1).gameObject.SetActive (true);
						transform.GetChild (i).transform.GetChild (0).gameObject.SetActive (false);
					}
					break;
				case 2:
					if (PlayerPrefs.GetInt ("ExperirnceLevel") >= 15) {
						transform.GetChild (i).transform.GetChild (2).gameObject.SetActive (false);
					} else {
						transform.GetChild (i).transform.GetChild (2).gameObject.SetActive (true);
					}
					
					if (PlayerPrefs.GetInt ("UnlockScene3") == 1) {
						transform.GetChild (i).transform.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("3_unlocked");
						transform.GetChild (i).transform.GetChild (0).gameObject.SetActive (false);
						transform.GetChild (i).transform.GetChild (1).gameObject.SetActive (true);
					
					} else {
						transform.GetChild (i).transform.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("3_locked");
						transform.GetChild (i).transform.GetChild (1).gameObject.SetActive (true);
						transform.GetChild (i).transform.GetChild (0).gameObject.SetActive (false);
					}
					break;
				case 3:
					if (PlayerPrefs.GetInt ("ExperirnceLevel") >= 23) {
						transform.GetChild (i).transform.GetChild (2).gameObject.SetActive (false);
					} else {
						transform.GetChild (i).transform.GetChild (2).gameObject.SetActive (true);
					}
					if (PlayerPrefs.GetInt ("UnlockScene4") == 1) {
						transform.GetChild (i).transform.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("4_unlocked");
						transform.GetChild (i).transform.GetChild (0).gameObject.SetActive (false);
						transform.GetChild (i).transform.GetChild (1).gameObject.SetActive (true);
					
					} else {
						transform.GetChild (i).transform.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("4_locked");
						transform.GetChild (i).transform.GetChild (1).gameObject.SetActive (true);
						transform.GetChild (i).transform.GetChild (0).gameObject.SetActive (false);
					}
					break;
			
			}

		}

		// Runs after the loop above and repeats the same rules, so the final state is whatever
		// updateCanvas produces.
		updateCanvas ();

	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Public entry point for refreshing the entries from the saved values. The thresholds are 7,
	/// 15 and 23 for entries 1, 2 and 3, checked against the same keys that Start reads.
	/// </summary>
	public void updateCanvas(){
		
		for (int i = 1; i < transform.childCount; i++) {
			
			switch (i) {
			case 1:
				
				
				if (PlayerPrefs.GetInt ("ExperirnceLevel") >= 7) {
					transform.GetChild (i).transform.GetChild (2).gameObject.SetActive (false);
				} else {
					transform.GetChild (i).transform.GetChild (2).gameObject.SetActive (true);
				}
				if (PlayerPrefs.GetInt ("UnlockScene2") == 1) {
					transform.GetChild (i).transform.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("2_unlocked");
					transform.GetChild (i).transform.GetChild (0).gameObject.SetActive (false);
					transform.GetChild (i).transform.GetChild (1).gameObject.SetActive (true);
				
				} else {
					transform.GetChild (i).transform.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("2_locked");
					transform.GetChild (i).transform.GetChild (1).gameObject.SetActive (true);
					transform.GetChild (i).transform.GetChild (0).gameObject.SetActive (false);
				}
				break;
			case 2:
				
				if (PlayerPrefs.GetInt ("ExperirnceLevel") >= 15) {
					transform.GetChild (i).transform.GetChild (2).gameObject.SetActive (false);
				} else {
					transform.GetChild (i).transform.GetChild (2).gameObject.SetActive (true);
				}
				if (PlayerPrefs.GetInt ("UnlockScene3") == 1) {
					
					transform.GetChild (i).transform.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("3_unlocked");
					transform.GetChild (i).transform.GetChild (0).gameObject.SetActive (false);
					transform.GetChild (i).transform.GetChild (1).gameObject.SetActive (true);
				
				} else {
					transform.GetChild (i).transform.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("3_locked");
					transform.GetChild (i).transform.GetChild (1).gameObject.SetActive (true);
					transform.GetChild (i).transform.GetChild (0).gameObject.SetActive (false);
				}
				break;
			case 3:
				
				
				if (PlayerPrefs.GetInt ("ExperirnceLevel") >= 23) {
					transform.GetChild (i).transform.GetChild (2).gameObject.SetActive (false);
				} else {
					transform.GetChild (i).transform.GetChild (2).gameObject.SetActive (true);
				}
				if (PlayerPrefs.GetInt ("UnlockScene4") == 1) {
					transform.GetChild (i).transform.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("4_unlocked");
					transform.GetChild (i).transform.GetChild (0).gameObject.SetActive (false);
					transform.GetChild (i).transform.GetChild (1).gameObject.SetActive (true);
				
				} else {
					transform.GetChild (i).transform.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("4_locked");
					transform.GetChild (i).transform.GetChild (1).gameObject.SetActive (true);
					transform.GetChild (i).transform.GetChild (0).gameObject.SetActive (false);
				}
				break;
				
			}
			
		}
		
	}
	
}
