/*
 * Clickable hover toggle. It is sized by screen width at start, flips the shared hoverIsOn on
 * click and shows the matching texture, and is hidden in FLIR view.
 */
using UnityEngine;

[System.Serializable]
public class Hover : MonoBehaviour
{
	public Texture2D hoverOff;
	public Texture2D hoverOn;
	[System.NonSerialized]
	public static bool hoverIsOn;
	
	public void Awake()
	{
		hoverIsOn = false;
	}
	
	public void Start()
	{
	 // Widths not listed, such as 1600, keep the editor's inset. Widths of 1024 or less get 53.33,
	 // a third of the 2560 size.
	 if(Screen.width == 2560)
	   guiTexture.pixelInset = new Rect(0,0,160,160);
	 else if(Screen.width == 1920)
	   guiTexture.pixelInset = new Rect(0,0,120,120);
	 else if(Screen.width == 1280)
	   guiTexture.pixelInset = new Rect(0,0,80,80);
	 else if(Screen.width == 1440)
	   guiTexture.pixelInset = new Rect(0,0,80,80);
	 else if(Screen.width <= 1024)
	   guiTexture.pixelInset = new Rect(0,0,53.333332f,53.333332f);
	}
	
	public void Update()
	{
	if(Flir_script.inFlir==false)
	{
	 guiTexture.enabled = true;
	 if(hoverIsOn == false)
	 {
		guiTexture.texture = hoverOff;
		if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
		{
		audio.Play();
		// Turning on needs rotor_Velocity above 0.35 and more than 1 unit of ground clearance. The
		// click sound plays even when these fail.
		if(helicopter_script.rotor_Velocity > 0.35f)
	    {
	      if(Dashboard_Gauges_Script.groundHit.distance > 1)
		  hoverIsOn = true; 
	    }
		}
	 }
	 else
	 {
		guiTexture.texture = hoverOn;
		if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
		{
		audio.Play();
		hoverIsOn = false;
		}
	
	 }
		
	 // This runs after the click. With the rotor between 0.35 and 0.45, a click turns hover on and
	 // this line turns it off again in the same frame.
	 if(helicopter_script.rotor_Velocity < 0.45f || helicopter_script.crashedHelicopter == true)
	 hoverIsOn = false ;
	}
	else
	{
	 // In FLIR view no clicks are read, but hoverIsOn keeps its value.
	 guiTexture.enabled = false;
    }
	}

}
