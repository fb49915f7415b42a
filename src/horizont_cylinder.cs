/*
 * Drives a HUD horizon cylinder in the cockpit view. Each frame, while in the cockpit and not
 * crashed, it counter-rotates the object by the helicopter's x angle, and also its z angle for
 * vehicles other than ka50, then shows it with the HUD texture and activates the compass object.
 * Otherwise it hides both. Awake reads the vehicle choice, and Start finds both objects by name,
 * so they must exist in the scene.
 */
using UnityEngine;

public class horizont_cylinder : MonoBehaviour
{
	public GameObject mainCamera;

	public float normRot;
	public float normRotZ;
	public Texture hudTex;
	public Texture flirTex;

	public GameObject compassCam;

	public static bool ka50;


	public void Start()
	{
		mainCamera = GameObject.Find("player_Helicopter");
		compassCam = GameObject.Find("Ladder_compass");
	}

	public void Awake()
	{
		if (PlayerPrefs.GetString("vehicle") == "ka50")
			ka50 = true;
		else ka50 = false;

	}

	public void Update()
	{
		if (Flir_script.inCockpit == true && helicopter_script.crashedHelicopter == false)
		{
			if (ka50 == false)
			{
				// eulerAngles are already within 0..360, so abs and the modulo change nothing;
				// negating 30 writes -30, which reads back as 330.
				normRot = Mathf.Abs(mainCamera.transform.eulerAngles.x);

				if (normRot > 360) normRot = normRot % 360;

				Vector3 anglesX = transform.eulerAngles;
				anglesX.x = -normRot;
				transform.eulerAngles = anglesX;

				normRotZ = Mathf.Abs(mainCamera.transform.eulerAngles.z);

				if (normRotZ > 360) normRotZ = normRotZ % 360;

				Vector3 anglesZ = transform.eulerAngles;
				anglesZ.z = -normRotZ;
				transform.eulerAngles = anglesZ;

				compassCam.active = true;
				renderer.enabled = true;
				renderer.material.mainTexture = hudTex;

				// The color is set only when greenHud is on and is never reset here, so it stays
				// green afterwards.
				if (GUI_Hud.greenHud == true) renderer.material.color = Color.green;
			}
			else
			{
				normRot = Mathf.Abs(mainCamera.transform.eulerAngles.x);

				if (normRot > 360) normRot = normRot % 360;

				Vector3 anglesX = transform.eulerAngles;
				anglesX.x = -normRot;
				transform.eulerAngles = anglesX;


				compassCam.active = true;
				renderer.enabled = true;
				renderer.material.mainTexture = hudTex;

				if (GUI_Hud.greenHud == true) renderer.material.color = Color.green;
			}
		}
		else
		{
			compassCam.active = false;
			renderer.enabled = false;
		}
	}
}
