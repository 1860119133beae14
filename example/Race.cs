// The start: does the engine's part, the scene, the trigger events and the frames, for a race.
using UnityEngine;

public static class Race {
	/// <summary>
	/// Shared with the tests, which import these statics with using static Race and rebuild them
	/// through Build.
	/// </summary>
	public static BoxCollider car;
	public static GameObject lastPoint, rocker;
	/// <summary>
	/// Sixteen gates, which Build names "31" to "46".
	/// </summary>
	public static cube3[] gates = new cube3 [16];
	public static gamefinishScripts line;

	/// <summary>
	/// Builds the level given by the first argument, then crosses the finish five times. After each
	/// of the first four crossings, every gate gets an enter and an exit, each gate followed by a
	/// 0.6 s frame, so a lap takes 16 × 0.6 = 9.6 s of clock.
	/// </summary>
	static void Main (string[] args) {
		Build (int.Parse (args [0]));
		for (int crossing = 0; crossing < 5; crossing++) {
			// The stub's SendMessage passes the car collider to OnTriggerEnter on each component
			// of the finish object.
			line.gameObject.SendMessage ("OnTriggerEnter", car);
			Debug.Log ($"lap {line.lapstxt.text}: {line.popUpTxt.text}, shown {line.popUpTxt.gameObject.activeSelf}, laps {gamefinishScripts.laps}, wrongWay {cube3.wrongWay}, lastPoint {lastPoint.transform.position}, angle {cube3.angle}, z {rocker.transform.localEulerAngles.z:0.00}");
			if (crossing < 4) foreach (cube3 gate in gates) {
				gate.gameObject.SendMessage ("OnTriggerEnter", car);
				gate.gameObject.SendMessage ("OnTriggerExit", car);
				MonoBehaviour.Frame (.6f);
			}
		}
		// The last 2 s frame lets coroutines that fall due within that time resume before the
		// result is logged.
		MonoBehaviour.Frame (2);
		Debug.Log ($"comp {gamefinishScripts.comp}, place {PlayerTimer._yourPos}, time {PlayerTimer._yourTime}, shown {line.popUpTxt.gameObject.activeSelf}");
	}

	public static void Build (int level) {
		// Set before the closing frame, which runs Start on every new script.
		coding.levelClicked = level;
		car = new GameObject ("car") { tag = "Player" }.AddComponent<BoxCollider> ();
		GameObject ptChk = new GameObject ("ptChk");
		// The chained assignment makes the PatterCheck and Race point to one lastPoint object.
		ptChk.AddComponent<PatterCheck> ().lastPoint = lastPoint = new GameObject ("lastPoint");
		for (int i = 0; i < 16; i++) {
			cube3 gate = gates [i] = new GameObject ("" + (31 + i)).AddComponent<cube3> ();
			// Gate i sits at (i, 0, 2i), turned i × 22.5 degrees, so the sixteen gates make a full
			// turn; gate 2, for example, is at z 4 and 45 degrees.
			gate.transform.position = new Vector3 (i, 0, i * 2);
			gate.transform.localEulerAngles = new Vector3 (0, i * 22.5f, 0);
			gate.ptChk = ptChk;
			(gate.offColliderL1 = new GameObject ("off")).AddComponent<BoxCollider> ();
		}
		line = new GameObject ("finish").AddComponent<gamefinishScripts> ();
		line.lapstxt = new GameObject ("lapstxt").AddComponent<UILabel> ();
		line.popUpTxt = new GameObject ("popUpTxt").AddComponent<UILabel> ();
		new GameObject ("timer").AddComponent<TimerScript> ();
		(rocker = new GameObject ("rocker")).AddComponent<help> ().a = rocker;
		MonoBehaviour.Frame (.6f);
	}
}
