/*
 * Shows a views note as a GUITexture that is sized to the screen and starts transparent. It fades
 * in once NOTE_control.controls_gone is set. When FLIR mode is entered after that, it fades out
 * and destroys itself. The static views_gone flag marks the dismissal, so the fade-out and
 * destruction start only once.
 */
using UnityEngine;
using System.Collections;

public class NOTE_views : MonoBehaviour {

	public Texture2D tex;
	private bool show;
	[System.NonSerialized]
	public static bool views_gone;

	public void Start () {
		float guiX = 0;
		float guiY = 0;
		guiX = guiTexture.pixelInset.width;
		guiY = guiTexture.pixelInset.height;
		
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
		
		// At exactly 1136 pixels wide the inset grows by 1.5 and the note moves to viewport point
		// (0.54, 0).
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
			pos.x = .54f;
			transform.position = pos;
			pos = transform.position;
			pos.y = 0;
			transform.position = pos;
		}
		
		guiTexture.texture = tex;
			Color col = guiTexture.color;
			col.a = 0;
			guiTexture.color = col;
		views_gone = false;
	}
	
	public void Update () {
		
		if(NOTE_control.controls_gone == true && show == false)
		{
			StartCoroutine( Fade( 0, 1.0f, 2f ) );
			show = true;
		}

		// Both checks run every frame, so entering FLIR before the fade-in ends starts the
		// fade-out while the fade-in is still running.
		if(NOTE_control.controls_gone == true && Flir_script.inFlir == true && !views_gone)
		{
			views_gone = true;
			StartCoroutine( Fade( 1.0f, 0, 2f ) );
			StartCoroutine( Wait() );
		}
		
	}
	
	public IEnumerator Fade (float startLevel, float endLevel, float duration) {
		float speed = 1.0f / duration;
		for (float t = 0.0f; t<1.0; t += Time.deltaTime * speed ) {
				float alpha = Mathf.Lerp(startLevel, endLevel, t );
				Color col = guiTexture.color;
				col.a = alpha;
				guiTexture.color = col;
			yield return null;
		}
	}	                         

	/// <summary>
	/// Waits for its own two-second fade to end before it destroys the object.
	/// </summary>
	public IEnumerator Wait () {
		yield return StartCoroutine( Fade( 1.0f, 0, 2f ) );
		Destroy( gameObject );	                         
	}	                         

}
