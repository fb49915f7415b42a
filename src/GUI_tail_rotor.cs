using UnityEngine;

/// <summary>
/// Left pedal. While a finger rests on it, the tail rotor is asked each frame to turn one way.
/// </summary>
[System.Serializable]
public class GUI_tail_rotor : MonoBehaviour {

	[System.NonSerialized]
	public static bool touched;

	public void Awake() {
		touched = false;
	}

	public void Update() {
		foreach (Touch touch in Input.touches) {
			if (touch.phase != TouchPhase.Ended && guiTexture.HitTest(touch.position)) {
				helicopter_script.tailRotorDirection = 1;
				touched = true;
			}
		}
	}
}
