/*
 * Shows an info button as a GUITexture whose texture is set in Awake. On screens wider than 2000
 * pixels, Start doubles its inset and moves it to viewport point (0.37, 0.47).
 */
using UnityEngine;

public class OtherSims_ApacheInfo : MonoBehaviour {

	public Texture2D btn;

		
		
		// Use this for initialization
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
			Vector3 pos = transform.position;
			pos.x = .37f;
			transform.position = pos;
			pos = transform.position;
			pos.y = .47f;
			transform.position = pos;
		}
		
	}
	
	public void Awake () {
		
		
		guiTexture.texture = btn;
	}
	
	// Update is called once per frame
	public void Update () {
		

		// The check needs the OtherSims toggle on and a left-button press inside this texture in
		// the same frame.
		if(OtherSims.otherSims == true && Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
		{

		}
		
	}
	

			
		                
}
