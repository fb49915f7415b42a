/*
 * Sizes and positions a crosshair texture for the screen or device in Start, then shows it only
 * while target_helfires.cross_active is set in FLIR or cockpit view.
 */
using UnityEngine;

[System.Serializable]
public class cross_active : MonoBehaviour {
	
	public Texture2D cross_active_tex;

	public void Start() {
		// Starts hidden; Update decides visibility each frame.
		guiTexture.enabled = false;
		// Low resolution gives a 64 by 64 texture at offset -32, -27.
		if (Resolution_script.lowRes == true) {
			// pixelInset returns a copy of a Rect struct, so each field is changed on the copy and
			// written back; assigning a field through the property directly would not compile.
			Rect rectX = guiTexture.pixelInset;
			rectX.x = -32;
			guiTexture.pixelInset = rectX;

			Rect rectY = guiTexture.pixelInset;
			rectY.y = -27;
			guiTexture.pixelInset = rectY;

			Rect rectW = guiTexture.pixelInset;
			rectW.width = 64;
			guiTexture.pixelInset = rectW;

			Rect rectH = guiTexture.pixelInset;
			rectH.height = 64;
			guiTexture.pixelInset = rectH;
		} else {
			// iPhone 4 and 4S, iPod touch 4th and 5th generation, or a 960-pixel width double that
			// size: 128 by 128 at -64, -54.
			if (iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960) {
				Rect rectX1 = guiTexture.pixelInset;
				rectX1.x = -64;
				guiTexture.pixelInset = rectX1;

				Rect rectY1 = guiTexture.pixelInset;
				rectY1.y = -54;
				guiTexture.pixelInset = rectY1;

				Rect rectW1 = guiTexture.pixelInset;
				rectW1.width = 128;
				guiTexture.pixelInset = rectW1;

				Rect rectH1 = guiTexture.pixelInset;
				rectH1.height = 128;
				guiTexture.pixelInset = rectH1;
			}
			// iPhone 5, an unknown generation or a 1136-pixel width get the same doubled inset;
			// any other non-low-res device keeps the inset set in the scene.
			if (iPhoneSettings.generation == iPhoneGeneration.iPhone5 || iPhoneSettings.generation == iPhoneGeneration.iPhoneUnknown || Screen.width == 1136) {
				Rect rectX2 = guiTexture.pixelInset;
				rectX2.x = -64;
				guiTexture.pixelInset = rectX2;

				Rect rectY2 = guiTexture.pixelInset;
				rectY2.y = -54;
				guiTexture.pixelInset = rectY2;

				Rect rectW2 = guiTexture.pixelInset;
				rectW2.width = 128;
				guiTexture.pixelInset = rectW2;

				Rect rectH2 = guiTexture.pixelInset;
				rectH2.height = 128;
				guiTexture.pixelInset = rectH2;
			}
		}
		guiTexture.texture = cross_active_tex;
	}

	public void Update() {
		// FLIR view shows it white and cockpit view green; any other view hides it.
		if (target_helfires.cross_active == true && Flir_script.inFlir == true) {
			guiTexture.enabled = true;
			guiTexture.color = Color.white;
		}
		else if (target_helfires.cross_active == true && Flir_script.inCockpit == true) {
			guiTexture.enabled = true;
			guiTexture.color = Color.green;
		} else
			guiTexture.enabled = false;
	}
}
