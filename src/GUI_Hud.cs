/*
 * Shows a cockpit HUD image while Flir_script.inCockpit is set, the map is hidden and no crash or
 * game over is flagged; each click on it swaps between the hud and hudRed textures, with greenHud
 * recording which one is shown. Any other state hides the image.
 */
using UnityEngine;
using System.Collections;

public class GUI_Hud : MonoBehaviour {
	
	public Texture2D hud;
	public Texture2D hudRed;
	static public bool greenHud;
	
	static public bool fingerOnHud;
	
	public virtual void Awake (){
	useGUILayout				   = false;
	guiTexture.enabled			   = false; 
	greenHud					   = true;
	fingerOnHud					   = false;
}



public virtual void Update(){
	
	
		if(Flir_script.inCockpit == true && Map_script.showMap == false)
		if(helicopter_script.crashedHelicopter == false && GUI_GameOver.gameOver == false)
		{
		guiTexture.enabled		   = true;
		// The green texture is reapplied every frame while greenHud is true; the red one is set
		// only by the click.
		if(greenHud == true) 
		guiTexture.texture		   = hud;
		
		if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
		{	fingerOnHud				=	 true;
			if(greenHud == true) {
				guiTexture.texture	= hudRed;
				greenHud 			= false;
			}
			else {
				guiTexture.texture   = hud;
				greenHud  			 = true;
			}
		}
			
		fingerOnHud					 = false;	
		}
		else
		guiTexture.enabled 			 = false;
	
	else	
		guiTexture.enabled 		     = false;
}

public virtual IEnumerator Delay () {
	yield return new WaitForSeconds (0.25f);
	if(greenHud == true){
		guiTexture.texture = hudRed;
		greenHud = false;
	}
	else{
		guiTexture.texture = hud;
		greenHud = true;
	}
	yield return 0;
}
}
