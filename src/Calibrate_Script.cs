using UnityEngine;

/// <summary>
/// Calibrate button. A tap makes the current way of holding the device the level one, for flying
/// and for the FLIR camera, and asks the tutorial for its lever hint.
/// </summary>
[System.Serializable]
public class Calibrate_Script : MonoBehaviour {

	[System.NonSerialized]
	public static bool showNote;

	public void Awake() {
		showNote = false;
	}

	public void Update() {
		if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) {
			helicopter_script.calibratePressed = true;
			MouseLook.calibrateFlir = true;
			showNote = true;
		}
	}
}
