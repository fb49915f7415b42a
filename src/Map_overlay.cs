/*
 * Sizes and centers the map overlay by screen width or device generation. It then shows the
 * overlay only in third-person view while showMap is set. A stationary touch on the overlay closes
 * the map by clearing showMap.
 */
using System;
using UnityEngine;

[Serializable]
public class Map_overlay : MonoBehaviour
{
	public Texture2D mapOverlay;

	public virtual void Start()
	{
		// Checks run from the largest size down and the first match wins; a device that matches
		// none keeps the inset set on the component.
		if (Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)
		{
			// The offsets are roughly half the size, negated, so the 1024 by 770 image is centered
			// on the texture's position.
			SetInset(-514, -386, 1024, 770);
			return;
		}
		if (Screen.width == 1024 || iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen)
		{
			SetInset(-257, -193, 512, 385);
			return;
		}
		if (iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136)
		{
			SetInset(-285, -160, 570, 320);
			return;
		}
		if (iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960)
		{
			SetInset(-240, -160, 480, 320);
		}
	}

	/// <summary>
	/// pixelInset returns a copy of the struct, so each field is changed on a local copy and then
	/// assigned back.
	/// </summary>
	private void SetInset(int x, int y, int width, int height)
	{
		Rect inset = guiTexture.pixelInset;
		inset.x = x;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.y = y;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.width = width;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.height = height;
		guiTexture.pixelInset = inset;
	}

	public virtual void Awake()
	{
		useGUILayout = false;
		guiTexture.texture = mapOverlay;
	}

	public virtual void Update()
	{
		if (Flir_script.inThird == true)
		{
			if (!Map_script.showMap)
			{
				guiTexture.enabled = false;
			}
			else
			{
				guiTexture.enabled = true;
			}
			int touchIndex = 0;
			Touch[] touches = Input.touches;
			for (int touchLength = touches.Length; touchIndex < touchLength; touchIndex++)
			{
				// Any stationary touch on the overlay closes the map, and the next frame's check
				// then disables the texture.
				if (touches[touchIndex].phase == TouchPhase.Stationary && guiTexture.HitTest(touches[touchIndex].position))
				{
					Map_script.showMap = false;
				}
			}
		}
		else
		{
			guiTexture.enabled = false;
		}
	}
}
