/*
 * Shows a tappable banner only while Pause_script.pauseValue is true, and opens a store page when
 * the banner is tapped. Awake hides the texture, Start sizes and places it for the device, and
 * Update turns it on or off each frame and handles the tap.
 */
using UnityEngine;

[System.Serializable]
public class PauseMenu_banner : MonoBehaviour {

	public Texture2D guiResume;
	public bool pauseValue;

	public virtual void Start () {
		pauseValue = false;
		Rect inset;
	
		// The branches are checked in order, so a screen wider than 2000 pixels gets the 512-pixel
		// inset whatever the device generation. Devices that match no branch keep their existing
		// inset.
		if (Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen){
			// Rect is a struct, so the inset is edited as a local copy and must be assigned back
			// to take effect.
			inset = guiTexture.pixelInset;
			inset.x = 480;
			inset.y =0;
			inset.width = 512;
			inset.height = 512;
			guiTexture.pixelInset = inset;
		}else if(iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen ){
			inset = guiTexture.pixelInset;
			inset.x = 240;
			inset.y =0;
			inset.width = 256;
			inset.height = 256;
			guiTexture.pixelInset = inset;
		}else if(iPhoneSettings.generation == iPhoneGeneration.iPhone5){
			inset = guiTexture.pixelInset;
			inset.x = 280;
			inset.y =0;
			inset.width = 256;
			inset.height = 256;
			guiTexture.pixelInset = inset;
		}else if(iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen){
			inset = guiTexture.pixelInset;
			inset.x = 215;
			inset.y =0;
			inset.width = 256;
			inset.height = 256;
			guiTexture.pixelInset = inset;
		}
		
	}
	
	public virtual void Awake 
	() {
		pauseValue = false;
		useGUILayout = false;
		// The banner stays hidden until Update sees that the game is paused.
		guiTexture.enabled = false;
	}
	
	public virtual void Update 
	()
	{
	
		if (Pause_script.pauseValue == true){
		
			guiTexture.enabled = true;
			guiTexture.texture = guiResume;
		
			// The press must start on this frame and land inside the texture's screen rectangle.
			if (Input.GetMouseButtonDown(0) && guiTexture.HitTest( Input.mousePosition )){
				
				// iPad generations get one store page, and all other devices get another.
				if(iPhoneSettings.generation == iPhoneGeneration.iPad1Gen || iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen  || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen || (int)iPhoneSettings.generation == 10002 ) {
					Application.OpenURL("https://itunes.apple.com/us/app/black-shark-hd-for-ipad/id000000000?l=cs&ls=1&mt=8");
				}else{
					Application.OpenURL("https://itunes.apple.com/us/app/black-shark-hd/id000000001?l=cs&ls=1&mt=8");
				}
			}
		}else {
			guiTexture.enabled = false;
		}
	}
}
