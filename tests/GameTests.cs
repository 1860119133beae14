/*
 * Drives the scene built by Race.Build through three xUnit facts. The first checks a gate's
 * response to the car's tag and to the order flags. The second runs six finish-line crossings to
 * completion, and the third samples the rocker's rotation over several frames.
 */
using UnityEngine;
using Xunit;
using static Race;

// Statics carry over, so the tests stay in one class, which runs in turn.
public class GameTests {
	// Sets the flags as the other checkpoints would; tells if offColliderL1 is on after.
	bool Pass (cube3 gate, bool inOrder) {
		BoxCollider off = gate.offColliderL1.GetComponent<BoxCollider> ();
		PatterCheck.pattern1 = inOrder;
		// The chained assignment starts an in-order pass with pattern2 false and the collider off,
		// and an out-of-order pass with both on.
		PatterCheck.pattern2 = off.enabled = !inOrder;
		gate.gameObject.SendMessage ("OnTriggerEnter", car);
		gate.gameObject.SendMessage ("OnTriggerExit", car);
		return off.enabled;
	}

	[Fact]
	public void Checkpoint () {
		Build (3);
		// Read first, since earlier facts may already have counted laps.
		int laps = gamefinishScripts.laps;
		car.gameObject.tag = "Untagged";
		Assert.False (Pass (gates [2], true) || PatterCheck.pattern2 || cube3.nowreset);
		Assert.Equal (48.91732f, cube3.angle);
		car.gameObject.tag = "Player";
		// An in-order pass by the Player turns the collider on. It also takes gate 2's values:
		// angle 2 × 22.5 = 45 and lastPoint z 2 × 2 = 4.
		Assert.True (Pass (gates [2], true) && cube3.nowreset && cube3.righWayCounter == 1);
		Assert.Equal (45, cube3.angle);
		Assert.Equal (4, lastPoint.transform.position.z);
		cube3.nowreset = false;
		// With nowreset cleared, passing the same gate again leaves the collider off.
		Assert.False (Pass (gates [2], true) || cube3.nowreset);
		Assert.Equal (laps + 1, gamefinishScripts.laps);
		Build (1);
		Assert.Equal (-38.42786f, cube3.angle);
		Assert.False (Pass (gates [9], false));
		Assert.True (cube3.wrongWay && Pass (gates [0], false));
	}

	[Fact]
	public void FinishLine () {
		Build (1);
		GameObject popUp = line.popUpTxt.gameObject;
		for (int crossing = 0; crossing < 6; crossing++) {
			// The third crossing comes after only 15 entries and counts no lap.
			for (int i = crossing == 2 ? 1 : 0; i < 16; i++) gates [i].gameObject.SendMessage ("OnTriggerEnter", car);
			// Six 12 s frames, plus Build's 0.6 s, put 72.6 s on this build's TimerScript, which
			// formats it as "01:12", the time expected at the end.
			MonoBehaviour.Frame (12);
			line.gameObject.SendMessage ("OnTriggerEnter", car);
			// int plus string gives "1/3" at crossing 3, rising to "3/3" at crossing 5.
			Assert.Equal (crossing < 3 ? null : crossing - 2 + "/3", line.lapstxt.text);
			Assert.True (popUp.activeSelf && cube3.righWayCounter == 0);
		}
		// The popup is still shown 1.5 s after the last crossing and hidden by 2.5 s.
		MonoBehaviour.Frame (1.5f);
		Assert.True (popUp.activeSelf);
		MonoBehaviour.Frame (1);
		Assert.False (popUp.activeSelf);
		Assert.Equal ("You Completed All Laps", line.popUpTxt.text);
		Assert.True (gamefinishScripts.comp && PlayerTimer._yourPos == 1 && PlayerTimer._pos == 2);
		Assert.Equal ("01:12", PlayerTimer._yourTime);
	}

	[Fact]
	public void Rocking () {
		Build (1);
		float[] seconds = { .6f, 1.5f, 2 }, z = { .45f, 3.6f, 0 };
		for (int i = 0; i < 3; i++) {
			MonoBehaviour.Frame (seconds [i]);
			// The precision argument rounds both values to three decimals before comparing.
			Assert.Equal (z [i], rocker.transform.localEulerAngles.z, 3);
		}
	}
}
