/*
 * Shows a help overlay while help_button.show_help is set and lets a tap on it clear that flag;
 * Start scales and places the texture for the screen.
 */
using UnityEngine;

public class NOTE_help : MonoBehaviour {

public Texture2D tex;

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
		if (Screen.width == 1136 || Screen.width == 960)
		{
		// Here width and height still hold the unscaled inset, so only the x position really
		// changes.
		inset = guiTexture.pixelInset;
		inset.width = width;
		guiTexture.pixelInset = inset;
		
		inset = guiTexture.pixelInset;
		inset.height = height;
		guiTexture.pixelInset = inset;
		
		pos = transform.position;
		pos.x = .27f;
		transform.position = pos;
		}	
		
		this.guiTexture.texture = tex;
	}
	
	// Update is called once per frame
	public void Update () {
	
		if (help_button.show_help == true)
		{
		guiTexture.enabled = true;
		
		// A press inside the texture clears the flag, which hides the overlay on the next frame.
		if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
			help_button.show_help = false;
		}
		else
		guiTexture.enabled = false;
	
	}
}
