/*
 * Adds each frame's time and publishes it as minutes:seconds; for example, 72.6 s gives "01:12".
 */
using UnityEngine;

public class TimerScript : MonoBehaviour {
	public static string timerFormatted;
	float timer;

	void Update () {
		timer += Time.deltaTime;
		timerFormatted = $"{(int) timer / 60:00}:{(int) timer % 60:00}";
	}
}
