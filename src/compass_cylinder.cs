/*
 * Turns this compass cylinder to follow the yaw of the cockpit or FLIR camera and styles it for
 * that view; otherwise, or after a crash, it hides the cylinder and the compass camera.
 */
using UnityEngine;

[System.Serializable]
public class compass_cylinder : MonoBehaviour {

	public GameObject mainCamera;
	public GameObject flirCamera;
	public float normRot;
	public Texture hudTex;
	public Texture flirTex;
	public GameObject compassCam;
	
	/// <summary>
	/// Objects are found by name, so Cockpit_camera, Flir_camera and Camera_compass must exist when
	/// Start runs.
	/// </summary>
	public void Start() {
		mainCamera = GameObject.Find("Cockpit_camera");
		flirCamera = GameObject.Find("Flir_camera");
		compassCam = GameObject.Find("Camera_compass");
	}

	public void Update () {
		if(Flir_script.inCockpit == true && helicopter_script.crashedHelicopter == false) {
			// A yaw above 360 is wrapped with modulo; for example, a camera yaw of 90 gives a
			// cylinder yaw of -90, and 270 gives 90.
			normRot = Mathf.Abs(mainCamera.transform.eulerAngles.y);
			if(!(normRot <= 360))
				normRot %= 360;

			Vector3 angles = transform.eulerAngles;
			angles.y = normRot - 180;
			transform.eulerAngles = angles;

			compassCam.active = true;
			renderer.enabled = true;
			// Cockpit view uses the HUD texture tinted green; FLIR view uses flirTex tinted white.
			renderer.material.mainTexture = hudTex;
			renderer.material.color = Color.green;
		} else if (Flir_script.inFlir == true && helicopter_script.crashedHelicopter == false) {
			normRot = Mathf.Abs(flirCamera.transform.eulerAngles.y);
			if(!(normRot <= 360))
				normRot %= 360;

			Vector3 anglesFlir = transform.eulerAngles;
			anglesFlir.y = normRot - 180;
			transform.eulerAngles = anglesFlir;

			compassCam.active = true;
			renderer.enabled = true;
			renderer.material.mainTexture = flirTex;
			renderer.material.color = Color.white;
		} else {
			// Any other view, or a crashed helicopter, disables both the compass camera and this
			// renderer.
			compassCam.active = false;
			renderer.enabled = false;
		}
	}
}
