/*
 * Shows a refuel note as a GUITexture that is sized to the screen and starts transparent. It fades
 * in over two seconds once NOTE_pan.pan_gone is set, FLIR mode is off and delayed1 is true.
 * Showing starts a five-second Delay, and when it ends the note sets refuel_gone, fades out and
 * destroys its object. Awake clears the gone flags of the other notes as well as its own, so a new
 * scene starts with none of them dismissed.
 */
using UnityEngine;
using System.Collections;

public class NOTE_refuel : MonoBehaviour {

	public Texture2D tex;
	private bool show;
	[System.NonSerialized]
	public static bool refuel_gone;
	private bool delayed;
	[System.NonSerialized]
	public static bool delayed1;

	public void Start () {
		float guiX = 0;
		float guiY = 0;
		guiX = guiTexture.pixelInset.width;
		guiY = guiTexture.pixelInset.height;
		
		// The inset doubles on screens wider than 2000 pixels, so 100x50 becomes 200x100. At
		// exactly 1136 pixels it grows by 1.5 to 150x75 and moves to viewport point (0.31, 0.5).
		if(Screen.width > 2000)
		{
			guiX = guiX * 2;
			Rect inset = guiTexture.pixelInset;
			inset.width = guiX;
			guiTexture.pixelInset = inset;
			guiY = guiY * 2;
			inset = guiTexture.pixelInset;
			inset.height = guiY;
			guiTexture.pixelInset = inset;
		}
		
		if(Screen.width == 1136)
		{
			guiX = guiX * 1.5f;
			Rect inset = guiTexture.pixelInset;
			inset.width = guiX;
			guiTexture.pixelInset = inset;
			guiY = guiY * 1.5f;
			inset = guiTexture.pixelInset;
			inset.height = guiY;
			guiTexture.pixelInset = inset;
			Vector3 pos = transform.position;
			pos.x = .31f;
			transform.position = pos;
			pos = transform.position;
			pos.y = .5f;
			transform.position = pos;
		}
		
		guiTexture.texture = tex;
			Color col = guiTexture.color;
			col.a = 0;
			guiTexture.color = col;

	}
	
	public void Awake ()
	{
		NOTE_hover.hover_gone = false;
		NOTE_pedals.pedals_gone = false;
		NOTE_control.controls_gone = false;
		NOTE_views.views_gone = false;
		refuel_gone = false;
		delayed = false;
		delayed1 = false;
		show = false;
	}
	
	public void Update () {

		
		if(NOTE_pan.pan_gone == true && Flir_script.inFlir == false && delayed1 == true && show == false)
		{
			StartCoroutine( Delay1() );
			StartCoroutine( Fade( 0, 1.0f, 2f ) );
			show = true;
		}
		
		// This runs in the same frame that show is set, so the five-second countdown starts at
		// once.
		if(show == true && delayed == false)
			StartCoroutine( Delay() );
		
		if(delayed == true && !refuel_gone)
		{
			refuel_gone = true;
			StartCoroutine( Fade( 1.0f, 0, 2f ) );
			StartCoroutine( Wait() );
		}
		
	}
	
	public IEnumerator Fade (float startLevel, float endLevel, float duration) {
		float speed = 1.0f / duration;
		// t advances by deltaTime / duration each frame, so with a duration of 2 the alpha ramp
		// lasts about two seconds.
		for (float t = 0.0f; t<1.0; t += Time.deltaTime * speed ) {
				float a = Mathf.Lerp(startLevel, endLevel, t );
				Color col = guiTexture.color;
				col.a = a;
				guiTexture.color = col;
			yield return null;
		}
	}	                         
	                         
	public IEnumerator Delay1 () {
		yield return new WaitForSeconds(5);
		
		delayed1 = false;
		yield return null;
	}
	
	public IEnumerator Delay () {
		yield return new WaitForSeconds(5);
			
		delayed = true;
		yield return null;
	}
	
	public IEnumerator Wait () {
		yield return StartCoroutine( Fade( 1.0f, 0, 2f ) );
		Destroy( gameObject );	                         
	}	                         

}
