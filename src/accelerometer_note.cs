/*
 * During the tutorial, once the views note is gone, waits 1.5 seconds, then shows the
 * accelerometer note. It hides the note five seconds later and sets the static accel_note_gone,
 * which later notes can wait on. Outside the tutorial, the GUI texture is kept hidden.
 */
using UnityEngine;
using System.Collections;

public class accelerometer_note : MonoBehaviour {
	
	public Texture2D accel_note;
	public bool accel_note_show;
	static public bool accel_note_gone;
	// Use this for initialization
	void Awake () {
	guiTexture.enabled = false;
	accel_note_gone = false;
	accel_note_show = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (Tutorial.tutorialOn == true) {
			if (views_note.views_note_gone == true) {
				StartCoroutine(Delay());
				if (accel_note_show == true) StartCoroutine(TurnAccelNoteOff());
			}
			
			
		}
		else guiTexture.enabled = false;
	}
	
	public IEnumerator Delay()
        {
		// Only coroutines started before the flag is set get past this check. The flag is set one
		// frame after the note appears.
		if (accel_note_show == false)
		{
			yield return new WaitForSeconds(1.5f);
                guiTexture.enabled = true;
                guiTexture.texture = accel_note;    
	   
                yield return null;
		
			accel_note_show = true;
		}
        }	
		public IEnumerator TurnAccelNoteOff()
        {

		    yield return new WaitForSeconds(5);
                guiTexture.enabled = false;
	    	yield return null;
		
		accel_note_gone = true;
            
        }	
}
