/*
 * Static pattern flags shared between scripts, plus the lastPoint object that Race.Build assigns.
 */
using UnityEngine;

public class PatterCheck : MonoBehaviour {
	public static bool pattern1, pattern2, pattern3;
	public GameObject lastPoint;
}
