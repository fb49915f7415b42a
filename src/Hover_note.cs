/*
 * Shows a tutorial hover hint once, when the helicopter is over 1 unit above ground with the
 * tutorial on and hover off.
 */
using UnityEngine;

[System.Serializable]
public class Hover_note : MonoBehaviour
{
	public Texture2D hover_note;
	[System.NonSerialized]
	public static bool hoverNote;
	
	public void Awake()
	{
		guiTexture.enabled = false;
		hoverNote = false;
		Hover.hoverIsOn = false;
		GUI_rotor_note.guiRotor_clicked = false;
	}
	public void Update()
	{
	if(Dashboard_Gauges_Script.groundHit.distance > 1)
	{ 
     if(Tutorial.tutorialOn == true)
	  {
	    if(Hover.hoverIsOn == false)
		{
			// Once latched, the note stays up until hover turns on, the tutorial ends or clearance
			// drops to 1. It never reappears until Awake resets the latch.
			if(hoverNote == false)
			{
			 hoverNote = true;
			 guiTexture.enabled = true;
		     guiTexture.texture = hover_note;
			}
		}
		else
		{
		  guiTexture.enabled = false;
		}
	  }
	  else
	  guiTexture.enabled = false;
	}
	else
	{
	  guiTexture.enabled = false;
	}
	 
	}

}
