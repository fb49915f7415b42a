/*
 * Shows the target_view_note texture 3 seconds after the first Update, hides it 4 seconds later,
 * and then sets the static flag that Target_note waits on.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Target_view_note : MonoBehaviour {
	public Texture2D target_view_note;
	
	public bool target_view_note_show;
	
	static public bool target_view_note_gone;
	
	public virtual void Awake ()   {

		guiTexture.enabled = false;
		
		target_view_note_show = false;
		
		target_view_note_gone = false;
	}

	
	public virtual void Update ()   {

		
		StartCoroutine(Delay());

		if (target_view_note_show == true)
			StartCoroutine(TargetViewNoteTurnOff());
		
	}

	
	/// <summary>
	/// Update starts a new instance every frame; this check only skips once target_view_note_show
	/// becomes true, one frame after the first 3-second wait ends.
	/// </summary>
	public virtual IEnumerator Delay ()   {

		if (!(target_view_note_show)) {
			yield return new WaitForSeconds(3);
			guiTexture.enabled = true;
			guiTexture.texture = target_view_note;
			yield return null;
			target_view_note_show = true;
		}

	}

	
	public virtual IEnumerator TargetViewNoteTurnOff ()   {
		yield return new WaitForSeconds(4);
		guiTexture.enabled = false;
		yield return null;
		target_view_note_gone = true;
	}

}
