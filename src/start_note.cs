/*
 * Shows a start hint texture while the engine is off. Start places and sizes the pixelInset by
 * device generation or screen width, taking the first matching branch. Update shows the texture
 * only while engine_button.engineOff is true and the helicopter has not crashed.
 */
using UnityEngine;

[System.Serializable]
public class start_note : MonoBehaviour
{
    public Texture2D gui;

    public virtual void Start()
    {
        // Any screen wider than 2000 pixels takes the 512-pixel layout, whatever the device.
        // Devices that match no branch keep the inset from the scene.
        if(Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)
		{
			Rect inset = guiTexture.pixelInset;
			inset.x = -760;
			inset.y = 260;
			inset.width = 512;
			inset.height = 512;
			guiTexture.pixelInset = inset;

		}
        
		else if(iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen)
		{
			Rect inset = guiTexture.pixelInset;
			inset.x = -380;
			inset.y = 130;
			inset.width = 256;
			inset.height = 256;
			guiTexture.pixelInset = inset;
		}
		
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136)
		{
			Rect inset = guiTexture.pixelInset;
			inset.x = -350;
			inset.y = 120;
			inset.width = 256;
			inset.height = 256;
			guiTexture.pixelInset = inset;
		}
		
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960)
		{
			Rect inset = guiTexture.pixelInset;
			inset.x = -350;
			inset.y = 120;
			inset.width = 256;
			inset.height = 256;
			guiTexture.pixelInset = inset;
		}
		
		
        guiTexture.texture = gui;
    }

    public virtual void Update()
    {

        // Checked every frame, so the note hides as soon as the engine starts or the helicopter
        // crashes.
        if(engine_button.engineOff == true && !helicopter_script.crashedHelicopter)
        guiTexture.enabled = true;
        else
        guiTexture.enabled = false;
    }

}
