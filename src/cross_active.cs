using UnityEngine;

[System.Serializable]
public class cross_active : MonoBehaviour {
	
	public Texture2D cross_active_tex;

	public void Start() {
		// Hidden until Update finds an active target in FLIR or cockpit view.
		guiTexture.enabled = false;
		// Low-res: 64×64 box at (-32,-27).
		if (Resolution_script.lowRes == true) {
			var setX = -32;
			// pixelInset hands back a struct copy, so each change is written back.
			Rect rectX = guiTexture.pixelInset;
			rectX.x = setX;
			guiTexture.pixelInset = rectX;

			var setY = -27;
			Rect rectY = guiTexture.pixelInset;
			rectY.y = setY;
			guiTexture.pixelInset = rectY;

			var setW = 64;
			Rect rectW = guiTexture.pixelInset;
			rectW.width = setW;
			guiTexture.pixelInset = rectW;

			var setH = 64;
			Rect rectH = guiTexture.pixelInset;
			rectH.height = setH;
			guiTexture.pixelInset = rectH;
		} else {
			// These devices and 960-wide screens get the doubled 128×128 box at (-64,-54).
			if (iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960) {
				var setX1 = -64;
				Rect rectX1 = guiTexture.pixelInset;
				rectX1.x = setX1;
				guiTexture.pixelInset = rectX1;

				var setY1 = -54;
				Rect rectY1 = guiTexture.pixelInset;
				rectY1.y = setY1;
				guiTexture.pixelInset = rectY1;

				var setW1 = 128;
				Rect rectW1 = guiTexture.pixelInset;
				rectW1.width = setW1;
				guiTexture.pixelInset = rectW1;

				var setH1 = 128;
				Rect rectH1 = guiTexture.pixelInset;
				rectH1.height = setH1;
				guiTexture.pixelInset = rectH1;
			}
			// iPhone5, unknown generations and 1136-wide screens get the same box; any other
			// screen keeps its inspector inset.
			if (iPhoneSettings.generation == iPhoneGeneration.iPhone5 || iPhoneSettings.generation == iPhoneGeneration.iPhoneUnknown || Screen.width == 1136) {
				var setX2 = -64;
				Rect rectX2 = guiTexture.pixelInset;
				rectX2.x = setX2;
				guiTexture.pixelInset = rectX2;

				var setY2 = -54;
				Rect rectY2 = guiTexture.pixelInset;
				rectY2.y = setY2;
				guiTexture.pixelInset = rectY2;

				var setW2 = 128;
				Rect rectW2 = guiTexture.pixelInset;
				rectW2.width = setW2;
				guiTexture.pixelInset = rectW2;

				var setH2 = 128;
				Rect rectH2 = guiTexture.pixelInset;
				rectH2.height = setH2;
				guiTexture.pixelInset = rectH2;
			}
		}
		guiTexture.texture = cross_active_tex;
	}

	public void Update() {
		// White in FLIR, green in cockpit, as on the compass.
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
