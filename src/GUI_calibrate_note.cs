/*
 * Shows the calibrateNote image when nothing is paused; Delay hides it after seven seconds and
 * sets calibrateNoteCancel, after which Update keeps it hidden.
 */
using UnityEngine;
using System.Collections;

public class GUI_calibrate_note : MonoBehaviour {
	
	public Texture2D calibrateNote;
	
	static public bool calibrateNoteCancel;
	
public virtual void Awake (){
			
	useGUILayout 				       = false;
	calibrateNoteCancel 			   = false;
	
	if(GUI_pause_note.guiPauseNotePaused == false &&
	Pause_script.pauseValue == false){
		guiTexture.enabled			   = true;
		guiTexture.texture			   = calibrateNote;
		StartCoroutine(Delay());
	}
	}

public virtual void Update(){
			
	
	if(Tutorial.tutorialOn == true){
		if(GUI_pause_note.guiPauseNotePaused == false &&
		Pause_script.pauseValue == false){
			guiTexture.enabled		   = true;
			guiTexture.texture		   = calibrateNote;
			StartCoroutine(Delay());
		}
	}
	else
		guiTexture.enabled			   = false;
	// This runs after the tutorial branch, so once the cancel flag is set it overrides the re-show
	// above within the same frame.
	if(calibrateNoteCancel == true)
		guiTexture.enabled			   = false;
		}
		
		
 public virtual IEnumerator Delay () {
		yield return new WaitForSeconds (7);
		guiTexture.enabled = false;
		calibrateNoteCancel = true;
		yield return 0;
}
}
