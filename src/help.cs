/*
 * In Start, iTween rocks object a back and forth about z, two seconds per swing.
 */
using UnityEngine;

public class help : MonoBehaviour {

	public GameObject a;


	// Use this for initialization
	void Start () {
		
		iTween.RotateBy(a, iTween.Hash("z", 0.01, "time", 2, "easeType", "easeInOutQuad", "loopType", iTween.LoopType.pingPong, "delay", .1));
	}
}
