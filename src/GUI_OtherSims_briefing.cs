/*
 * Shows the tex image only while OtherSims.otherSims is true, checking the flag every frame.
 */
using UnityEngine;

public class GUI_OtherSims_briefing : MonoBehaviour {
	
	public Texture2D tex;
	
	public virtual void Start () {
		guiTexture.texture = tex;
		guiTexture.enabled =false;
		
			
	}
	
public virtual void Update (){
			
	
	if(OtherSims.otherSims == true)
		guiTexture.enabled = true;
	
	else
		guiTexture.enabled = false;
	}	
}
