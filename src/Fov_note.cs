/*
 * Shows a hint texture two seconds after Target_note reports its note gone, and hides it while
 * Flir_script.inThird is set. Once the hint is shown, FovNoteTurnOff hides it after seven seconds
 * and then sets the static fov_note_gone.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Fov_note : MonoBehaviour {
	public Texture2D fov_note;
	public bool fov_note_show;
	public static bool fov_note_gone;

	public virtual void  Awake (){
		GetComponent<GUITexture>().enabled = false;
		fov_note_show = false;
		fov_note_gone = false; 
	}

	public virtual void  Update (){
		if (Flir_script.inThird == false) {
			if (Target_note.target_note_gone == true) {
			StartCoroutine(Delay());
		if (fov_note_show == true) {
			StartCoroutine(FovNoteTurnOff());
				}
			}
		}
		else {
			GetComponent<GUITexture>().enabled = false;
		}
	}

	public virtual IEnumerator  Delay (){
		// fov_note_show is checked only before the wait and is set a frame after the texture
		// appears.
		if (!fov_note_show) {
			yield return new WaitForSeconds(2);
			GetComponent<GUITexture>().enabled = true;
			GetComponent<GUITexture>().texture = fov_note;
			yield return null;
			fov_note_show = true;
		}	
	}
	
	public virtual IEnumerator  FovNoteTurnOff (){
		yield return new WaitForSeconds(7); 
		GetComponent<GUITexture>().enabled = false;
		yield return null;
		fov_note_gone = true;
	}
}
