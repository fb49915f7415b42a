/*
 * Sizes and places a GUITexture frame once at startup according to the device generation or screen
 * width, then shows it only while Flir_script.inFlir is true. Start picks the first matching
 * branch. Wide screens and third- or fourth-generation iPads get exactly double the inset used for
 * the iPad 2 branch. If no branch matches, the inset keeps its existing values. Update reads the
 * static flag every frame, so visibility follows it without any other call.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_FLIR_heading_frame : MonoBehaviour
{
	public virtual void Start()
	{
		// Branches are tested in order and only the first match applies, so a screen wider than
		// 2000 gets the large inset even on a device named in a later branch.
		if (Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)
		{
			// An x of minus half the width centres the frame on its anchor: -200 with width 400.
			// pixelInset returns a Rect copy, so each changed field must be assigned back.
			Rect insetX = guiTexture.pixelInset;
			insetX.x = -200;
			guiTexture.pixelInset = insetX;
			Rect insetY = guiTexture.pixelInset;
			insetY.y = -670;
			guiTexture.pixelInset = insetY;
			Rect insetWidth = guiTexture.pixelInset;
			insetWidth.width = 400;
			guiTexture.pixelInset = insetWidth;
			Rect insetHeight = guiTexture.pixelInset;
			insetHeight.height = 140;
			guiTexture.pixelInset = insetHeight;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen)
		{
			// These are half the large-screen values, and an x of -100 centres the 200-wide frame.
			Rect insetX = guiTexture.pixelInset;
			insetX.x = -100;
			guiTexture.pixelInset = insetX;
			Rect insetY = guiTexture.pixelInset;
			insetY.y = -335;
			guiTexture.pixelInset = insetY;
			Rect insetWidth = guiTexture.pixelInset;
			insetWidth.width = 200;
			guiTexture.pixelInset = insetWidth;
			Rect insetHeight = guiTexture.pixelInset;
			insetHeight.height = 70;
			guiTexture.pixelInset = insetHeight;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136)
		{
			// This is the same size as the iPad 2 branch but drawn higher, at y -290 instead of
			// -335. A width of 1136 also selects it when the generation doesn't match.
			Rect insetX = guiTexture.pixelInset;
			insetX.x = -100;
			guiTexture.pixelInset = insetX;
			Rect insetY = guiTexture.pixelInset;
			insetY.y = -290;
			guiTexture.pixelInset = insetY;
			Rect insetWidth = guiTexture.pixelInset;
			insetWidth.width = 200;
			guiTexture.pixelInset = insetWidth;
			Rect insetHeight = guiTexture.pixelInset;
			insetHeight.height = 70;
			guiTexture.pixelInset = insetHeight;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960)
		{
			// The inset is identical to the previous branch, and it is reached only when all
			// earlier tests fail.
			Rect insetX = guiTexture.pixelInset;
			insetX.x = -100;
			guiTexture.pixelInset = insetX;
			Rect insetY = guiTexture.pixelInset;
			insetY.y = -290;
			guiTexture.pixelInset = insetY;
			Rect insetWidth = guiTexture.pixelInset;
			insetWidth.width = 200;
			guiTexture.pixelInset = insetWidth;
			Rect insetHeight = guiTexture.pixelInset;
			insetHeight.height = 70;
			guiTexture.pixelInset = insetHeight;
		}
	}

	public virtual void Update()
	{
		// Polled every frame, so the frame hides on the first frame after the flag clears.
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
