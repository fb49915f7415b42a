using UnityEngine;

public class GUI_OtherSims_background : MonoBehaviour {

	public Texture2D tex;
	
	public virtual void Start () {
		
		#if UNITY_IPHONE
	
	Rect inset;
	
	if(
	Screen.width > 2000 || 
	iPhoneSettings.generation == iPhoneGeneration.iPad3Gen 
	|| iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)
	{
		inset = guiTexture.pixelInset;
		inset.x = -600;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.y = -438;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.width = 1200;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.height = 876;
		guiTexture.pixelInset = inset;
	}
	
	else if(
	iPhoneSettings.generation == iPhoneGeneration.iPad2Gen 	|| 
	iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen	)
	
		{
		inset = guiTexture.pixelInset;
		inset.x = -300;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.y = -219;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.width = 600;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.height = 438;
		guiTexture.pixelInset = inset;
	}
	
	else if( 
	iPhoneSettings.generation == iPhoneGeneration.iPhone5	|| 
	Screen.width == 1136)
	
		{
		inset = guiTexture.pixelInset;
		inset.x = -300;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.y = -219;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.width = 600;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.height = 438;
		guiTexture.pixelInset = inset;
	}
	
	else if( 
	iPhoneSettings.generation == iPhoneGeneration.iPhone4 	|| 
	iPhoneSettings.generation == iPhoneGeneration.iPhone4S	||
	iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen 	|| 
	iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen 	|| 
	Screen.width == 960)
		{
		
		inset = guiTexture.pixelInset;
		inset.x = -300;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.y = -219;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.width = 600;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.height = 438;
		guiTexture.pixelInset = inset;
	}
	
	#endif
		guiTexture.texture 		= tex;
		guiTexture.enabled		=	false;
	}
	
public virtual void Update (){
		
	
	if(OtherSims.otherSims == true)
		guiTexture.enabled = true;
	else
		guiTexture.enabled = false;
	}	
}
