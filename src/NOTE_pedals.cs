/*
 * Shows a pedals hint as a GUITexture that fades in and out. Start sizes the texture for the
 * screen and makes it fully transparent. Update fades it in once the ground distance exceeds 1 and
 * NOTE_hover.hover_gone is true. When either tail-rotor control reports touched, it fades out and
 * the object is destroyed. pedals_gone is static, so other scripts can read whether the hint was
 * dismissed.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class NOTE_pedals : MonoBehaviour
{
public Texture2D tex;
	/// <summary>
	/// Guards the fade-in so it starts only once per instance.
	/// </summary>
	private bool show;
	[System.NonSerialized]
	public static bool pedals_gone = false;


	public void  Start (){
		//Scale at load
		float originalWidth = guiTexture.pixelInset.width;
		// Both axes scale from these saved sizes, so the factor is applied once and does not
		// compound.
		float originalHeight = guiTexture.pixelInset.height;
		
		if (Screen.width > 2000){
			Rect widthInset = guiTexture.pixelInset;
			widthInset.width = originalWidth * 2;
			guiTexture.pixelInset = widthInset;
			Rect heightInset = guiTexture.pixelInset;
			heightInset.height = originalHeight * 2;
			guiTexture.pixelInset = heightInset;
		}
		
		// Never overlaps the first branch, since 1136 is below 2000.
		if (Screen.width == 1136){
			Rect widthInset = guiTexture.pixelInset;
			widthInset.width = originalWidth * 1.5f;
			guiTexture.pixelInset = widthInset;
			Rect heightInset = guiTexture.pixelInset;
			heightInset.height = originalHeight * 1.5f;
			guiTexture.pixelInset = heightInset;
			Vector3 xPosition = transform.position;
			xPosition.x = 0.31f;
			transform.position = xPosition;
			Vector3 yPosition = transform.position;
			yPosition.y = 0.08f;
			transform.position = yPosition;
		}
		
		//assign the texture to the GUITexture
		guiTexture.texture = tex;
		
		//set the colour to fully transparent
		Color newColour = guiTexture.color;
		newColour.a = 0;
		guiTexture.color = newColour;
		
		// Static fields keep their value between instances, so each new instance clears it here.
		pedals_gone = false;
	}




//Fade the display on and off
	public void  Update (){
//Set the pedals display to on when above 1m from ground
		if (!(Dashboard_Gauges_Script.groundHit.distance <= 1) && NOTE_hover.hover_gone == true && show == false)
		{
			StartCoroutine(Fade(0f, 1f, 2f));
			show = true;
		}
		
		// pedals_gone is set first, so this branch runs only once.
		if ((GUI_tail_rotor_negative.touched == true || GUI_tail_rotor.touched == true) && !pedals_gone)
		{
			pedals_gone = true;
			StartCoroutine(Fade(1f, 0f, 2f));
			StartCoroutine(Wait());
		}

	}

public IEnumerator  Fade (float startLevel, float endLevel, float duration){


		// With duration 2, speed is 0.35 per second, so t reaches 1 after about 2.86 seconds.
		float speed = 0.7f / duration;
		float t = 0.0f;
		while (t < 1.0f) {
			float alpha = Mathf.Lerp(startLevel, endLevel, t);
			Color newColour = guiTexture.color;
			newColour.a = alpha;
			guiTexture.color = newColour;
			yield return null;
			t += Time.deltaTime * speed;
		}
	}

//destroy the object after it has faded out
	public IEnumerator  Wait (){

	// Yielding on the nested fade holds Destroy until that fade's loop finishes.
	yield return StartCoroutine(Fade(1f, 0f, 2f));
	
	Destroy(gameObject);
	
	
	}
}
