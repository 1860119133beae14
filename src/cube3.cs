/*
 * A trigger checkpoint that tracks the player and works out, with PatterCheck's static pattern
 * flags, whether they pass it the right way. On entry it sets pattern3, stores its local y angle
 * in the shared static angle and increments righWayCounter. On exit it runs checkit against the
 * current flags, then leaves pattern2 as the only set flag and moves PatterCheck's lastPoint here.
 * The static fields are shared by every instance and reset in Start.
 */
using UnityEngine;

public class cube3 : MonoBehaviour {
	public GameObject ptChk;
	public GameObject offColliderL1;
	public static float angle ;
	public static bool nowreset ;
	public static bool wrongWay = false;
	public static int righWayCounter;
	int resetDone;

	void Start () {
		// Statics outlive a scene load, so Start resets them; "only" at 1 lets object "33" add a
		// lap once.
		righWayCounter = 0;
		PlayerPrefs.SetInt ("only",1);
		nowreset = false;
	

		// Levels 1, 2, 4, 5, 7 and 8 start with -38.42786 and levels 3, 6 and 9 with 48.91732; any
		// other level leaves angle as it was.
		if (coding.levelClicked == 1||coding.levelClicked == 4||coding.levelClicked == 7) {
			angle = -38.42786f;
		}

		if (coding.levelClicked == 2||coding.levelClicked == 5||coding.levelClicked == 8) {
			angle = -38.42786f;
		}

		if (coding.levelClicked == 3||coding.levelClicked == 6||coding.levelClicked == 9) {
			angle = 48.91732f;
		}


		wrongWay = false;
	}
	

	void Update () {

	}

	void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag == "Player") {
			PatterCheck.pattern3 = true;
			angle = transform.localEulerAngles.y;
			righWayCounter++;
		}
	}

	void OnTriggerExit (Collider other)
	{
		if (other.gameObject.tag == "Player") {

			// checkit must run before the flags below are overwritten, since it reads what earlier
			// checkpoints left.
			checkit ();
			PatterCheck.pattern1 = false;
			PatterCheck.pattern2 = true;
			PatterCheck.pattern3 = false;
			ptChk.GetComponent<PatterCheck> ().lastPoint.transform.position = new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z);
		}
	}

	void checkit ()
	{
		if (PatterCheck.pattern3) {
			if (!PatterCheck.pattern2) {
				// Here pattern1 is set and pattern2 clear, so the collider is enabled.
				if (PatterCheck.pattern1) {
					// resetDone keeps nowreset from being set again by this instance.
					if (resetDone == 0) {
						nowreset = true;
						resetDone = 1;
					}
					if (gameObject.name == "33") {

						if (PlayerPrefs.GetInt ("only") == 1) {
							gamefinishScripts.laps ++;

							offColliderL1.GetComponent<BoxCollider> ().enabled = true;
							PlayerPrefs.SetInt ("only",0);

						}

					} else {
						offColliderL1.GetComponent<BoxCollider> ().enabled = true;
					}

				}
			}
			 else if (PatterCheck.pattern2 && !PatterCheck.pattern1) {

				// Reached when pattern2 is set and pattern1 clear: wrongWay is raised and the
				// collider is enabled only on object "31".
				if (gameObject.name == "31") {
					
					offColliderL1.GetComponent<BoxCollider> ().enabled = true;


				} else {
					offColliderL1.GetComponent<BoxCollider> ().enabled = false;
				}
				wrongWay = true;


			}
		}
	}
}
