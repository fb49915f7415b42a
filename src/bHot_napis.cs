using System;
using UnityEngine;

[Serializable]
public class bHot_napis : MonoBehaviour
{
	public virtual void Start()
	{
		if (Screen.width > 2000)
		{
			// Above 2000 pixels wide every value is twice the 1024 one, e.g. x 1500 = 2 × 750.
			// Rect is a struct, so each field is set on a copy of the inset that is then written
			// back; assigning a field of the property directly does not compile.
			Rect insetX = guiTexture.pixelInset;
			insetX.x = 1500;
			guiTexture.pixelInset = insetX;
			Rect insetY = guiTexture.pixelInset;
			insetY.y = 400;
			guiTexture.pixelInset = insetY;
			Rect insetWidth = guiTexture.pixelInset;
			insetWidth.width = 160;
			guiTexture.pixelInset = insetWidth;
			Rect insetHeight = guiTexture.pixelInset;
			insetHeight.height = 50;
			guiTexture.pixelInset = insetHeight;
		}
		else if (Screen.width == 1024)
		{
			Rect insetX = guiTexture.pixelInset;
			insetX.x = 750;
			guiTexture.pixelInset = insetX;
			Rect insetY = guiTexture.pixelInset;
			insetY.y = 200;
			guiTexture.pixelInset = insetY;
			Rect insetWidth = guiTexture.pixelInset;
			insetWidth.width = 80;
			guiTexture.pixelInset = insetWidth;
			Rect insetHeight = guiTexture.pixelInset;
			insetHeight.height = 25;
			guiTexture.pixelInset = insetHeight;
		}
		else
		{
			// Other widths, including those between 1024 and 2000, keep the position set on the
			// object and only get resized.
			Rect insetWidth = guiTexture.pixelInset;
			insetWidth.width = 80;
			guiTexture.pixelInset = insetWidth;
			Rect insetHeight = guiTexture.pixelInset;
			insetHeight.height = 25;
			guiTexture.pixelInset = insetHeight;
		}
	}

	public virtual void Update()
	{
		// Checked every frame, so the label reappears as soon as the display is switched off.
		if (DTV_script.dtvOn == true)
		{
			guiTexture.enabled = false;
		}
		else
		{
			guiTexture.enabled = true;
		}
	}
}
