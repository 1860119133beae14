// Stand-in for iTween: RotateBy adds this component, which turns the target frame by frame.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum LoopType { pingPong }

	Hashtable args;
	float from, begin = Time.time;

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new ();
		for (int i = 0; i < args.Length; i += 2) hash [args [i]] = args [i + 1];
		return hash;
	}

	/// <summary>
	/// Reads only the delay, time, z, loopType and easeType keys; iTween's RotateBy also turns x
	/// and y and takes more options.
	/// </summary>
	public static void RotateBy (GameObject target, Hashtable args) {
		iTween tween = target.AddComponent<iTween> ();
		tween.args = args;
		tween.from = target.transform.localEulerAngles.z;
	}

	float Get (string key) => Convert.ToSingle (args [key]);

	void Update () {
		float t = (Time.time - begin - Get ("delay")) / Get ("time");
		if (t < 0) return;
		t = args ["loopType"] is LoopType.pingPong ? 1 - Math.Abs (t % 2 - 1) : Math.Min (t, 1);
		if ((string) args ["easeType"] == "easeInOutQuad") t = t < .5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
		transform.localEulerAngles.z = from + 360 * Get ("z") * t;
	}
}
