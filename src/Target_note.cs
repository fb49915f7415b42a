/*
 * Shows the target_note texture after Target_view_note's note has gone, then hides it and sets
 * target_note_gone. While that earlier flag is true, Update starts both coroutines every frame,
 * and target_note_show decides which of them does anything. Third-person view hides the texture.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Target_note : MonoBehaviour {
	public Texture2D target_note;
	
	public bool target_note_show;
	
	static public bool target_note_gone;
	
	public virtual void Awake ()   {

		guiTexture.enabled = false;
		
		target_note_show = false;
		
		target_note_gone = false;
	}

	
	public virtual void Update ()   {

		
		if (Flir_script.inThird == true)
			guiTexture.enabled = false;

		if (Target_view_note.target_view_note_gone == true) {
			StartCoroutine(Delay());

			if (target_note_show == true)
				StartCoroutine(TargetNoteTurnOff());
		}

	}

	
	/// <summary>
	/// target_note_show is set only after the wait, so every instance started during those 1.5
	/// seconds also shows the texture.
	/// </summary>
	public virtual IEnumerator Delay ()   {

		if (!(target_note_show))
			if (!Flir_script.inThird) {
				yield return new WaitForSeconds(1.5f);
				guiTexture.enabled = true;
				guiTexture.texture = target_note;
				yield return null;
				target_note_show = true;
			}

			else
				guiTexture.enabled = false;
	}

	
	/// <summary>
	/// The note hides about 8.5 seconds after the earlier note is gone: 1.5 seconds to show, one
	/// frame, then 7 seconds.
	/// </summary>
	public virtual IEnumerator TargetNoteTurnOff ()   {
		yield return new WaitForSeconds(7);
		guiTexture.enabled = false;
		yield return null;
		target_note_gone = true;
	}

}
