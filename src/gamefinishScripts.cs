/*
 * A finish-line trigger that moves the static lap count on when the player crosses, once cube3 has
 * counted at least 16 passes. Each crossing that qualifies updates the lap label, popup and
 * PlayerTimer position; the third lap also sets comp and stores the time. Every crossing starts
 * timerCount, which zeroes the pass counter.
 */
using UnityEngine;
using System.Collections;

public class gamefinishScripts : MonoBehaviour {
	public static int laps = -1;
	public static bool comp ;
	bool lapTwoCrash;
	int h;
	public UILabel lapstxt;
	public UILabel popUpTxt;
	// Use this for initialization
	void Start () {
		PlayerTimer._pos = 1;
		Debug.Log ("pos is" + PlayerTimer._pos);
		laps =-1;

	}

	void OnTriggerEnter (Collider other)
	{

		if (other.gameObject.tag == "Player") {
			Debug.Log ("oNtRIGGEReNTER IS CALLED");
			// A crossing at laps 1 makes laps 2 and shows "1/3".
			if (laps == 1 && cube3.righWayCounter >= 16) {
				lapstxt.text = "1/3";
				laps++;
				if (laps >= 2)
				{
					laps = 2;
				}
				popUpTxt.text = "Your First Lap Completed";
				PlayerTimer._yourPos = PlayerTimer._pos;

			} else if (laps == 2 && cube3.righWayCounter >= 16) {
				lapstxt.text = "2/3";
				laps++;
				if (laps > 3)
				{
					laps = 3;
				}
				popUpTxt.text = "Your Second Lap Completed";
				PlayerTimer._yourPos = PlayerTimer._pos;

			} else if (laps == 3 && cube3.righWayCounter >= 16) {
				lapstxt.text = "3/3";
				popUpTxt.text = "You Completed All Laps";
				PlayerTimer._yourPos = PlayerTimer._pos;
				Debug.Log ("Your pos:::  "+PlayerTimer._yourPos);
				Debug.Log ("PlayerTimer._pos  "+PlayerTimer._pos);
				PlayerTimer._pos++;
				PlayerTimer._yourTime = TimerScript.timerFormatted;
				comp = true;

			}
		
			// This runs after the branches above: from -1 a crossing gives 0, and from 0 it gives
			// 1.
			if (laps == 0 || laps == -1) {
				laps++;
				if (laps >= 1)
				{
					laps = 1;
				}

			}
			StartCoroutine ("timerCount");
		}
	}

	IEnumerator timerCount ()
	{

		cube3.righWayCounter = 0;
		popUpTxt.gameObject.SetActive (true);
		// The popup stays visible for two seconds.
		yield return new WaitForSeconds (2);

		popUpTxt.gameObject.SetActive (false);

		StopCoroutine ("timerCount");

	}
}
