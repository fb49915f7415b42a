/*
 * Shows a tutorial note that fades in near the ground once the pedals note has gone, then fades
 * out and destroys itself when speed passes 50. Start scales and places the texture for the screen
 * and hides it, and Update checks the shared flags each frame and starts the Fade and Wait
 * coroutines.
 */
using UnityEngine;
using System.Collections;

public class NOTE_control : MonoBehaviour {

public Texture2D tex;
bool show;
/// <summary>
/// Static, so it outlives this object; Start and NOTE_pan.Awake reset it.
/// </summary>
public static bool controls_gone = false;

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
		// pixelInset is a Rect struct, so it is copied, edited and assigned back; for example,
		// 100x50 becomes 200x100.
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
		pos.x = .31f;
		transform.position = pos;
		pos = transform.position;
		pos.y = .5f;
		transform.position = pos;
		}
		
		this.guiTexture.texture = tex;
	Color c = guiTexture.color;
	c.a = 0;
	guiTexture.color = c;
	controls_gone = false;
	}
	
	// Update is called once per frame
	public void Update () {
	
	float dist = Dashboard_Gauges_Script.groundHit.distance;
	
	if (dist <= 10 && NOTE_pedals.pedals_gone == true && show == false)
		{
			StartCoroutine (Fade (0, 1,2));
			show = true;
		}
		
		if (Dashboard_Gauges_Script.rychlostInt > 50 && NOTE_pedals.pedals_gone == true && !controls_gone)
		{
			controls_gone = true;
			StartCoroutine (Fade (1, 0,2));
			StartCoroutine(this.Wait());
		}
	
	}
	
	public IEnumerator Fade (float startLevel, float endLevel, float duration) {
    // With duration 2 the speed is 0.35 per second, so t reaches 1 after about 2.9 seconds.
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
