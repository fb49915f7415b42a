using System;
using UnityEngine;

[Serializable]
public class GUI_FLIR_heading_frame : MonoBehaviour
{
	/// <summary>
	/// Each device class gets a fixed inset; a device matching no branch keeps the inset set in the
	/// scene.
	/// </summary>
	public virtual void Start()
	{
		// Tested first, so wide screens and these iPads get the large frame, exactly double the
		// iPad 2 values (width 400 against 200).
		if ((float)Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)
		{
			// An x of minus half the width centres the frame on its anchor: -200 with width 400.
			int num = -200;
			// pixelInset returns a Rect copy, so each changed field must be assigned back.
			Rect pixelInset = guiTexture.pixelInset;
			pixelInset.x = (float)num;
			guiTexture.pixelInset = pixelInset;
			int num2 = -670;
			Rect pixelInset2 = guiTexture.pixelInset;
			pixelInset2.y = (float)num2;
			guiTexture.pixelInset = pixelInset2;
			int num3 = 400;
			Rect pixelInset3 = guiTexture.pixelInset;
			pixelInset3.width = (float)num3;
			guiTexture.pixelInset = pixelInset3;
			int num4 = 140;
			Rect pixelInset4 = guiTexture.pixelInset;
			pixelInset4.height = (float)num4;
			guiTexture.pixelInset = pixelInset4;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen)
		{
			int num5 = -100;
			Rect pixelInset5 = guiTexture.pixelInset;
			pixelInset5.x = (float)num5;
			guiTexture.pixelInset = pixelInset5;
			int num6 = -335;
			Rect pixelInset6 = guiTexture.pixelInset;
			pixelInset6.y = (float)num6;
			guiTexture.pixelInset = pixelInset6;
			int num7 = 200;
			Rect pixelInset7 = guiTexture.pixelInset;
			pixelInset7.width = (float)num7;
			guiTexture.pixelInset = pixelInset7;
			int num8 = 70;
			Rect pixelInset8 = guiTexture.pixelInset;
			pixelInset8.height = (float)num8;
			guiTexture.pixelInset = pixelInset8;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone5 || (float)Screen.width == 1136.0f)
		{
			int num9 = -100;
			Rect pixelInset9 = guiTexture.pixelInset;
			pixelInset9.x = (float)num9;
			guiTexture.pixelInset = pixelInset9;
			int num10 = -290;
			Rect pixelInset10 = guiTexture.pixelInset;
			pixelInset10.y = (float)num10;
			guiTexture.pixelInset = pixelInset10;
			int num11 = 200;
			Rect pixelInset11 = guiTexture.pixelInset;
			pixelInset11.width = (float)num11;
			guiTexture.pixelInset = pixelInset11;
			int num12 = 70;
			Rect pixelInset12 = guiTexture.pixelInset;
			pixelInset12.height = (float)num12;
			guiTexture.pixelInset = pixelInset12;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || (float)Screen.width == 960.0f)
		{
			int num13 = -100;
			Rect pixelInset13 = guiTexture.pixelInset;
			pixelInset13.x = (float)num13;
			guiTexture.pixelInset = pixelInset13;
			int num14 = -290;
			Rect pixelInset14 = guiTexture.pixelInset;
			pixelInset14.y = (float)num14;
			guiTexture.pixelInset = pixelInset14;
			int num15 = 200;
			Rect pixelInset15 = guiTexture.pixelInset;
			pixelInset15.width = (float)num15;
			guiTexture.pixelInset = pixelInset15;
			int num16 = 70;
			Rect pixelInset16 = guiTexture.pixelInset;
			pixelInset16.height = (float)num16;
			guiTexture.pixelInset = pixelInset16;
		}
	}

	public virtual void Update()
	{
		// Set every frame so the frame tracks FLIR view turning on and off.
		if (Flir_script.inFlir == true)
		{
			guiTexture.enabled = true;
		}
		else
		{
			guiTexture.enabled = false;
		}
	}
}
