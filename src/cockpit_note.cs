/*
 * Shows a tutorial note texture after the map note is gone, later hides it, and reports that it is
 * gone through a static flag.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cockpit_note : MonoBehaviour {
	
	public Texture2D abs;
	public bool cockpit_note_show;
	[System.NonSerialized]
	public static bool cockpit_note_gone;
	
	public void Awake () {
		guiTexture.enabled = false;
		cockpit_note_show = false;
		cockpit_note_gone = false;
	}
	
	/// <summary>
	/// Acts only while the tutorial runs and Map_note reports its note gone; leaving the tutorial
	/// hides the texture at once.
	/// </summary>
	public void Update() {
		if (Tutorial.tutorialOn == true) {
			if (Map_note.map_note_gone == true) {
				StartCoroutine(Delay());
				if(cockpit_note_show == true)
					StartCoroutine(cockpitNoteTurnOff());
			}
		} else
			guiTexture.enabled = false;
	}
	
	/// <summary>
	/// Shows the note 3 s after the map note is gone, then marks it shown so that Update starts the
	/// turn-off timer.
	/// </summary>
	public IEnumerator Delay () {
		if(!cockpit_note_show){
			yield return new WaitForSeconds(3);
			guiTexture.enabled = true;
			guiTexture.texture = abs;
			yield return null;
			cockpit_note_show = true;
		}
	}
	
	/// <summary>
	/// Hides the note 7 s after being started and then sets cockpit_note_gone.
	/// </summary>
	public IEnumerator cockpitNoteTurnOff () {
		yield return new WaitForSeconds(7);
		guiTexture.enabled = false;
		yield return null;
		cockpit_note_gone = true;
	}
}
