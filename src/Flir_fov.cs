using UnityEngine;

/// <summary>
/// FOV button, shown in FLIR. A tap switches the FLIR camera between its wide and narrow field.
/// </summary>
[System.Serializable]
public class Flir_fov : MonoBehaviour {

	[System.NonSerialized]
	public static bool wide;

	public GameObject Flir_Camera;

	public void Awake() {
		wide = true;
		Flir_Camera = GameObject.Find("Flir_camera");
		Flir_Camera.camera.fieldOfView = 60;
	}

	public void Update() {
		if (Flir_script.inFlir == true) {
			guiTexture.enabled = true;
			if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) {
				wide = !wide;
				if (wide == true)
					Flir_Camera.camera.fieldOfView = 60;
				else
					Flir_Camera.camera.fieldOfView = 20;
			}
		}
		else
			guiTexture.enabled = false;
	}
}
