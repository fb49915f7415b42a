/*
 * Stretches the texture over the whole screen, and quits the application on Escape unless
 * backPressed is set.
 */
using System;
using UnityEngine;

[Serializable]
public class Loading_img : MonoBehaviour
{
	[NonSerialized]
	public static bool backPressed;

	public virtual void Start()
	{
		backPressed = false;
		Rect inset = guiTexture.pixelInset;
		// Centers the inset on the screen: a 1024 by 768 screen gives x -512, y -384 and a size of
		// 1024 by 768.
		inset.x = -Screen.width / 2;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.y = -Screen.height / 2;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.width = Screen.width;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.height = Screen.height;
		guiTexture.pixelInset = inset;
	}

	public virtual void Update()
	{
		if (Input.GetKey(KeyCode.Escape))
		{
			if (!backPressed)
			{
				Application.Quit();
			}
		}
	}
}
