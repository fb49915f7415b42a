/*
 * Shows a pause icon sized for the current screen resolution and drives the shared static
 * Pause_script.pauseValue flag. Awake shows the icon and clears the flag, and Start sizes the
 * icon. Each frame, Escape toggles the flag through short coroutines, while a left click on the
 * icon only sets it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using U3DXT.iOS.GameKit;

[Serializable]
public class Pause_icon : MonoBehaviour
{

public U3DXT.iOS.GameKit.GameKitXT csScript;
public Texture2D pauseIcon;


public virtual void  Start (){
	Pause_script.pauseValue = false;
	// Only exact widths resize the icon, e.g. width 1920 gives a 120 px square; at width 1280 only
	// heights 720 or 800 do, and other sizes keep the scene's inset.
	if((Screen.width == 2560))
	{
	guiTexture.pixelInset = new Rect(0, 0, 160, 160);
	}
    else if((Screen.width == 1920))
	{
	guiTexture.pixelInset = new Rect(0, 0, 120, 120);
	}
    else if((Screen.width == 1280))
	{
		if((Screen.height == 720))
		{
		guiTexture.pixelInset = new Rect(0, 0, 80, 80);
		}

		if((Screen.height == 800))
		{
		guiTexture.pixelInset = new Rect(0, 0, 80, 80);
		}
	}
    else if((Screen.width == 1440))
	{
	guiTexture.pixelInset = new Rect(0, 0, 80, 80);
	}
    else if((Screen.width == 1024))
	{
	guiTexture.pixelInset = new Rect(0, 0, 80, 80);
	}
}

public virtual void  Awake (){
	guiTexture.enabled = true;
	guiTexture.texture = pauseIcon;
	Pause_script.pauseValue = false;
	
}

public virtual IEnumerator  DelayPauseIn (){
	// The flag is raised only after this scaled-time delay.
	yield return new WaitForSeconds (0.1F);
	Pause_script.pauseValue = true;
	yield return new WaitForSeconds (0.2F);
	yield return null;
}

public virtual IEnumerator  DelayPauseOut (){
	Pause_script.pauseValue = false;
	yield return new WaitForSeconds (0.2F);
	yield return null;
}

public virtual void  Update (){
	if(Input.GetKeyDown(KeyCode.Escape))
	{
		if((Pause_script.pauseValue == false))
		{
		StartCoroutine (DelayPauseIn ());
		}
		else
		{
		StartCoroutine (DelayPauseOut ());
		}
	}
	// HitTest checks the mouse position against this icon's on-screen texture.
	if((Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)))
	{
	Pause_script.pauseValue = true;
	}
}
}
