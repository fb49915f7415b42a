/*
 * Shows an on-screen camera button that toggles the shared static inGun flag, which switches
 * GunCamera on or off. Start places and sizes the button's GUITexture for the device model, and
 * Awake resets the flag and the button texture. Each Update sets the camera from inGun before it
 * reads touches, so a tap reaches the camera on the next frame. A crash clears inGun, and the
 * button is hidden while paused or crashed.
 */
using UnityEngine;
[System.Serializable]
public class Flir_script_gun : MonoBehaviour {
	public Texture2D cameraBtn;
	public static bool inGun = false;
	public GameObject GunCamera;
	public static float currentDistance;
	public bool camIcon; 
	public static bool FlirPossible;

	/// <summary>
	/// The branches are tried in order, so any screen wider than 2000 pixels gets the retina layout
	/// whatever the model. A model that matches no branch keeps the inset set in the editor.
	/// </summary>
	public  void Start () {
		Rect inset;
		// iPad retina
		if (Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen) {
			inset = GetComponent<GUITexture>().pixelInset;
			inset.x = 840;
			inset.y = -760;
			inset.width =200;
			inset.height =200;
			GetComponent<GUITexture>().pixelInset = inset;
		}
		// iPad 2, iPad mini
		else if (iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen) {
			inset = GetComponent<GUITexture>().pixelInset;
			inset.x = 420;
			inset.y = -280;
			inset.width =100;
			inset.height =100;
			GetComponent<GUITexture>().pixelInset = inset;
		}
		// iPhone 5
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone5)
		{
			inset = GetComponent<GUITexture>().pixelInset;
			inset.x = 450;
			inset.y = -310;
			inset.width =128;
			inset.height =128;
			GetComponent<GUITexture>().pixelInset = inset;
		}
		// iPhone 4, 4S, iPod touch
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen) {
			inset = GetComponent<GUITexture>().pixelInset;
			inset.x = 360;
			inset.y = -310;
			inset.width =128;
			inset.height =128;
			GetComponent<GUITexture>().pixelInset = inset;
		}		
	}

	public virtual void  Awake (){
		useGUILayout = false; 
		// Quality is forced to Good in every scene except the two menu scenes.
		if (Application.loadedLevelName != "Main_menu" && Application.loadedLevelName != "Main_menu_LO")
			QualitySettings.currentLevel = QualityLevel.Good;

		// inGun is static, so without this reset it would carry over from the previous scene.
		inGun = false; 
		camIcon = true;
		
		AudioListener.volume = 1f;
		GetComponent<GUITexture>().enabled = true;
		GetComponent<GUITexture>().texture = cameraBtn;
	}
	
	public virtual void  Update (){
		if (inGun==true) {
			GunCamera.active = true;
			if (helicopter_script.crashedHelicopter == true)
				inGun = false;
		}
		else {
			GunCamera.active = false;
		}
		
		if (Pause_script.pauseValue == false) {
			if (helicopter_script.crashedHelicopter == false) {
				GetComponent<GUITexture>().enabled = true;
			foreach (Touch touch in Input.touches)
			{
				// Every touch that begins on the button flips inGun, so two taps that start in the
				// same frame cancel out.
				if (touch.phase == TouchPhase.Began && GetComponent<GUITexture>().HitTest(touch.position))
					
					if (inGun == false) {
					inGun = true; 
				}
					else { 
						inGun = false; 
					}	
				}
			}
			else {
				GetComponent<GUITexture>().enabled = false;
			}
		}
		else {
			GetComponent<GUITexture>().enabled = false;	
		}

	}
}
