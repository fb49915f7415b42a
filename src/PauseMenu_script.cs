/*
 * Stretches this object's GUI texture over the whole screen and, every frame, mirrors the shared
 * static Pause_script.pauseValue flag. When the flag is set, it freezes scaled time, pauses all
 * audio and shows the resume texture; otherwise it restores time and audio and hides the overlay.
 */
using System;
using UnityEngine;

[Serializable]
public class PauseMenu_script : MonoBehaviour
{
public Texture2D guiResume;
public bool pauseValue;

public virtual void  Start (){
	pauseValue = false;
	// Rect is a struct, so each field is edited on a copy and written back; for 1920x1080 the
	// inset ends as (-960, -540, 1920, 1080), centred on the object.
	Rect insetX = guiTexture.pixelInset;
	insetX.x = -Screen.width/2;
	guiTexture.pixelInset = insetX;
	var insetY = guiTexture.pixelInset;
	insetY.y = -Screen.height/2;
	guiTexture.pixelInset = insetY;
	var insetWidth = guiTexture.pixelInset;
	insetWidth.width = Screen.width;
	guiTexture.pixelInset = insetWidth;
	var insetHeight = guiTexture.pixelInset;
	insetHeight.height = Screen.height;
	guiTexture.pixelInset = insetHeight;
}

public virtual void  Awake (){
	pauseValue = false;
	AudioListener.pause = false;
	useGUILayout = false;
	guiTexture.enabled = false;
}

public virtual void  Update (){
	if(Pause_script.pauseValue == true)
	{
	// Update keeps running at timeScale 0, so clearing the flag still resumes play.
	Time.timeScale = 0;
	AudioListener.pause = true;
	guiTexture.enabled = true;
	guiTexture.texture = guiResume;
	}
	else
	{
	Time.timeScale = 1;
	AudioListener.pause = false;
	guiTexture.enabled = false;
	}
}
}
