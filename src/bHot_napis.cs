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
			int num = 1500;
			// Rect is a struct, so each field is set on a copy of the inset that is then written
			// back; assigning a field of the property directly does not compile.
			Rect pixelInset = guiTexture.pixelInset;
			float x = (pixelInset.x = (float)num);
			Rect rect = (guiTexture.pixelInset = pixelInset);
			int num2 = 400;
			Rect pixelInset2 = guiTexture.pixelInset;
			float y = (pixelInset2.y = (float)num2);
			Rect rect2 = (guiTexture.pixelInset = pixelInset2);
			int num3 = 160;
			Rect pixelInset3 = guiTexture.pixelInset;
			float width = (pixelInset3.width = (float)num3);
			Rect rect3 = (guiTexture.pixelInset = pixelInset3);
			int num4 = 50;
			Rect pixelInset4 = guiTexture.pixelInset;
			float height = (pixelInset4.height = (float)num4);
			Rect rect4 = (guiTexture.pixelInset = pixelInset4);
		}
		else if (Screen.width == 1024)
		{
			int num5 = 750;
			Rect pixelInset5 = guiTexture.pixelInset;
			float x2 = (pixelInset5.x = (float)num5);
			Rect rect5 = (guiTexture.pixelInset = pixelInset5);
			int num6 = 200;
			Rect pixelInset6 = guiTexture.pixelInset;
			float y2 = (pixelInset6.y = (float)num6);
			Rect rect6 = (guiTexture.pixelInset = pixelInset6);
			int num7 = 80;
			Rect pixelInset7 = guiTexture.pixelInset;
			float width2 = (pixelInset7.width = (float)num7);
			Rect rect7 = (guiTexture.pixelInset = pixelInset7);
			int num8 = 25;
			Rect pixelInset8 = guiTexture.pixelInset;
			float height2 = (pixelInset8.height = (float)num8);
			Rect rect8 = (guiTexture.pixelInset = pixelInset8);
		}
		else
		{
			// Other widths, including those between 1024 and 2000, keep the position set on the
			// object and only get resized.
			int num9 = 80;
			Rect pixelInset9 = guiTexture.pixelInset;
			float width3 = (pixelInset9.width = (float)num9);
			Rect rect9 = (guiTexture.pixelInset = pixelInset9);
			int num10 = 25;
			Rect pixelInset10 = guiTexture.pixelInset;
			float height3 = (pixelInset10.height = (float)num10);
			Rect rect10 = (guiTexture.pixelInset = pixelInset10);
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
