/*
 * Shows a tutorial note that fades in within 10 units of the ground while hover is off, then fades
 * out and destroys itself when Hover.hoverIsOn becomes true. Start scales and places the texture
 * and hides it, and Update polls the flags each frame. The static hover_gone flag makes the hide
 * step run once.
 */
using UnityEngine;
using System.Collections;

public class NOTE_hover : MonoBehaviour {

public Texture2D tex;
/// <summary>
/// Set when the fade-in starts and never cleared, so the note can fade in only once.
/// </summary>
bool show;
public static bool hover_gone = false;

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
		pos.x = .07f;
		transform.position = pos;
		pos = transform.position;
		pos.y = .82f;
		transform.position = pos;
		}
		
		this.guiTexture.texture = tex;
	Color c = guiTexture.color;
	c.a = 0;
	guiTexture.color = c;
	hover_gone = false;
	}
	
	// Update is called once per frame
	public void Update () {
	
	float dist = Dashboard_Gauges_Script.groundHit.distance;
	
	if (dist <= 10 && Hover.hoverIsOn != true && show == false)
		{
			StartCoroutine (Fade (0, 1,2));
			show = true;
		}
		
		if (Hover.hoverIsOn == true && !hover_gone)
		{
			hover_gone = true;
			// Fade starts from alpha 1 whatever the current alpha is, and Wait runs its own fade
			// before Destroy.
			StartCoroutine (Fade (1,0,2));
			StartCoroutine(this.Wait());
		}
	}
	
	public IEnumerator Fade (float startLevel, float endLevel, float duration) {
    // With duration 2, speed is 0.35 per second, so the fade lasts about 2.9 seconds.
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
Destroy (gameObject);
}
}
