using UnityEngine;

/// <summary>
/// DTV button, shown in FLIR. A tap switches between the thermal and the daylight picture.
/// </summary>
[System.Serializable]
public class DTV_script : MonoBehaviour {

	[System.NonSerialized]
	public static bool dtvOn;

	public void Awake() {
		dtvOn = false;
	}

	public void Update() {
		if (Flir_script.inFlir == true) {
			guiTexture.enabled = true;
			if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
				dtvOn = !dtvOn;
		}
		else
			guiTexture.enabled = false;
	}
}
