using System;
using UnityEngine;

[Serializable]
public class PauseMenu_script : MonoBehaviour
{
public Texture2D guiResume;
public bool pauseValue;

public virtual void  Start (){
	pauseValue = false;
	// pixelInset is a struct, so each change is made on a copy and assigned back.
	float myX = -Screen.width/2;
	Rect x = guiTexture.pixelInset;
	x.x = myX;
	guiTexture.pixelInset = x;
	var myY = -Screen.height/2;
	var t = guiTexture.pixelInset;
	t.y = myY;
	guiTexture.pixelInset = t;
	var w = Screen.width;
	var y = Screen.height;
	var v = guiTexture.pixelInset;
	v.width = w;
	guiTexture.pixelInset = v;
	var z = guiTexture.pixelInset;
	z.height = y;
	guiTexture.pixelInset = z;
}

public virtual void  Awake (){
	pauseValue = false;
	AudioListener.pause = false;
	useGUILayout = false;
	guiTexture.enabled = false;
}

public virtual void  Update (){
	// Update still runs at timeScale 0, so clearing the flag here resumes play.
	if(Pause_script.pauseValue == true)
	{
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
