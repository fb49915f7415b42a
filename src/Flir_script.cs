using UnityEngine;

/// <summary>
/// View button. A touch beginning on it moves from the third-person view to the cockpit, to the
/// FLIR camera and back to third person. It is hidden and ignores touches while paused, after a
/// crash and while the FLIR tutorial holds the switch.
/// </summary>
[System.Serializable]
public class Flir_script : MonoBehaviour {

	[System.NonSerialized]
	public static bool inThird;
	[System.NonSerialized]
	public static bool inCockpit;
	[System.NonSerialized]
	public static bool inFlir;
	/// <summary>Dims the ambient light outside FLIR (Texture_change_ambient).</summary>
	[System.NonSerialized]
	public static bool stmivani;
	/// <summary>Set by helicopter_script when the apache is flown.</summary>
	[System.NonSerialized]
	public static bool Apache;

	public void Awake() {
		inThird = true;
		inCockpit = false;
		inFlir = false;
	}

	public void Update() {
		if (Pause_script.pauseValue == true || helicopter_script.crashedHelicopter == true || GUI_FLIR_tutorial.pause_camera_switch == true) {
			guiTexture.enabled = false;
			return;
		}
		guiTexture.enabled = true;

		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)) {
				if (inThird == true) {
					inThird = false;
					inCockpit = true;
				}
				else if (inCockpit == true) {
					inCockpit = false;
					inFlir = true;
					stmivani = false;
				}
				else {
					inFlir = false;
					inThird = true;
					stmivani = true;
				}
			}
		}
	}
}
