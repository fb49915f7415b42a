/*
 * Shows a game-over image two seconds after helicopter_script.crashedHelicopter turns true, sized
 * in Awake by screen width; clicking it enables reklama, saves the current scene name to
 * Menu_controls.temp_load and loads temp_scene.
 */
using UnityEngine;
using System.Collections;

public class GUI_GameOver : MonoBehaviour {
	
	public Texture2D gameOverTexture;
	
	public GameObject reklama;
	
	static public bool gameOver;
	
	
	public virtual void Awake()
{
	reklama.active = false;
	gameOver = false;	
	guiTexture.texture = gameOverTexture;
	guiTexture.enabled = false;
	
	// Only these widths set an inset, e.g. 1920 gives 600 by 300; other widths keep the
	// component's own inset.
	if(Screen.width == 1920)
		guiTexture.pixelInset = new Rect(0 , 0, 600, 300);
	else if(Screen.width == 1280)
		guiTexture.pixelInset = new Rect(0 , 0, 400, 200);
	else if(Screen.width == 1440)
		guiTexture.pixelInset = new Rect(0 , 0, 400, 200);
	else if(Screen.width == 1024)
		guiTexture.pixelInset = new Rect(0 , 0, 400, 200);
	
	if(GUI_rotor.simLevel == true)
		helicopter_script.crashedHelicopter = false;
}

public virtual void Update()
 {
	
	// The image is hidden whenever the crash flag is false.
	if(helicopter_script.crashedHelicopter == true){
	
		if(guiTexture.enabled == false)
			StartCoroutine(Delay());
		
		if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
		{	
			reklama.active = true;
			Menu_controls.temp_load = Application.loadedLevelName;
			Application.LoadLevel("temp_scene");
		}
	}
	
	else
		guiTexture.enabled = false;
}
 
public virtual IEnumerator Delay () {
	yield return new WaitForSeconds (2);
	guiTexture.enabled = true;
}

}
