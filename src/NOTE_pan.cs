/*
 * Shows a tutorial note that fades in after the views note has gone while FLIR is off, stays for a
 * fixed delay, then fades out, signals NOTE_refuel and destroys itself. Awake resets the shared
 * flags of the other notes so the chain starts fresh, and Update moves through show, delayed and
 * pan_gone in that order.
 */
using UnityEngine;
using System.Collections;

public class NOTE_pan : MonoBehaviour {

public Texture2D tex;
bool show;
public static bool pan_gone = false;
bool delayed;

	// Use this for initialization
	public void Start () {

	    float width;
	    float height;
	    Rect inset;
	    Vector3 pos;
		
		width = guiTexture.pixelInset.width;
		height = guiTexture.pixelInset.height;
		
		if (Screen.width > 2000)
		{
		width = width*2;
		inset = guiTexture.pixelInset;
		inset.width = width;
		guiTexture.pixelInset = inset;
		
		height = height*2;
		inset = guiTexture.pixelInset;
		inset.height = height;
		guiTexture.pixelInset = inset;
		}
		if (Screen.width == 1136)
		{
		width = width*1.5f;
		inset = guiTexture.pixelInset;
		inset.width = width;
		guiTexture.pixelInset = inset;
		
		height = height*1.5f;
		inset = guiTexture.pixelInset;
		inset.height = height;
		guiTexture.pixelInset = inset;
		
		pos = transform.position;
		pos.x = .28f;
		transform.position = pos;
		pos = transform.position;
		pos.y = .3f;
		transform.position = pos;
		}
		
		this.guiTexture.texture = tex;
		
	Color c = guiTexture.color;
	c.a = 0;
	guiTexture.color = c;
	}
	
	/// <summary>
	/// Awake runs before any Start, so the static flags, which outlive scene loads, are cleared
	/// before the notes read them.
	/// </summary>
	public void Awake () {
 NOTE_hover.hover_gone = false;
 NOTE_pedals.pedals_gone = false;
 NOTE_control.controls_gone = false;
 NOTE_views.views_gone = false;
 pan_gone = false;
 delayed = false;
 show = false;

}
	
	// Update is called once per frame
	public void Update () {
	
	
			if (NOTE_views.views_gone == true && Flir_script.inFlir == false && show == false)
		{
			StartCoroutine (Fade (0, 1,2));
			show = true;
		}
		
		// Delay is started in the same frame as the fade-in, so the note fades in over 2 seconds,
		// stays about 3 more, then fades out.
		if (show == true && delayed == false)
		StartCoroutine(Delay());
		
		if (delayed == true && !pan_gone)
		{
			pan_gone = true;
			StartCoroutine (Fade (1,0,2));
			StartCoroutine(this.Wait());
		}
		
	
	}
	
	public IEnumerator Fade (float startLevel, float endLevel, float duration) {
    // Speed here is 1/duration, so a duration of 2 gives a 2 second fade.
    float speed = 1 / duration;
	float t = 0.0f;
    while (t < 1.0f) {
        float alpha = Mathf.Lerp(startLevel,endLevel,t);
        Color newColor = guiTexture.color;
        newColor.a = alpha;
        guiTexture.color = newColor;
        yield return null;
        t += Time.deltaTime * speed;
    }
}

public IEnumerator Delay () {
yield return new WaitForSeconds(5);
delayed = true;
yield return null;
}

public IEnumerator Wait () {
yield return StartCoroutine (Fade (1, 0,2));
NOTE_refuel.delayed1 = true;
Destroy (gameObject);
}
}
