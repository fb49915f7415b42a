/*
 * Shows a tutorial note that fades in when Calibrate_Script raises showNote, and fades out and
 * destroys itself once helicopter_script.rotor_Velocity exceeds .275. Start scales and places the
 * texture for the screen and makes it invisible, and Update reacts to the two shared values each
 * frame.
 */
using UnityEngine;
using System.Collections;

public class NOTE_paka : MonoBehaviour {

public Texture2D tex;
bool show;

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
		
		// At 1136 pixels wide the note is moved to fixed viewport fractions, x .08 and y .18.
		pos = transform.position;
		pos.x = .08f;
		transform.position = pos;
		pos = transform.position;
		pos.y = .18f;
		transform.position = pos;
		}
		
		this.guiTexture.texture = tex;
	Color c = guiTexture.color;
	c.a = 0;
	guiTexture.color = c;
	}
	
	// Update is called once per frame
	public void Update () {
	
	if (Calibrate_Script.showNote == true)
		{
			StartCoroutine (Fade (0, 1,2));
			// The flag is cleared at once, so each signal starts only one fade-in.
			Calibrate_Script.showNote = false;
		}
		
		if (helicopter_script.rotor_Velocity > .275f)
		{
			StartCoroutine (Fade (1,0,2));
			StartCoroutine(this.Wait());
		}
	
	}
	
	public IEnumerator Fade (float startLevel, float endLevel, float duration) {
    float speed = 0.7f / duration;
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

public IEnumerator Wait () {
yield return StartCoroutine (Fade (1, 0,2));
// Destroy runs only after Wait's fade has finished, about 2.9 seconds with duration 2.
Destroy (gameObject);
}
}
