/*
 * Shows the weapons note once the FOV note is gone. It waits two seconds, sets the texture and
 * shows it, then hides it eight seconds later and sets the static weapons_note_gone. Clicking the
 * GUI texture enables it again.
 */
using UnityEngine;
using System.Collections;

public class Weapons_note : MonoBehaviour {
	
	
	public Texture2D weapons_note;
	public bool weapons_note_show;
	static public bool weapons_note_gone;
	// Use this for initialization
	void Awake () {
		guiTexture.enabled = false;
		weapons_note_show = false;
		weapons_note_gone = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Fov_note.fov_note_gone == true) {
		// New coroutines start every frame while the FOV flag holds. Delay acts only until
		// weapons_note_show is set, and then turn-off coroutines start.
		StartCoroutine(Delay());
			if (weapons_note_show == true) StartCoroutine(WeaponsNoteTurnOff());	
		}
		if (Input.GetMouseButtonDown (0) && guiTexture.HitTest (Input.mousePosition))
    	{
		guiTexture.enabled = true;	
		}
	}
 public IEnumerator Delay()
        {
		if (weapons_note_show == false)
		{
			yield return new WaitForSeconds(2);
                guiTexture.enabled = true;
                guiTexture.texture = weapons_note;    
	   
                yield return null;
		
			weapons_note_show = true;
		}
        }	
		public IEnumerator WeaponsNoteTurnOff()
        {

		    yield return new WaitForSeconds(8);
                guiTexture.enabled = false;
	    yield return null;
		weapons_note_gone = true;
            
        }	
}
