/*
 * Runs an on-screen toggle button whose state is the static otherSims flag, and shows the tapped
 * texture while the flag is on. A press inside the texture plays a click and destroys the FLIR
 * tutorial clone. It also resets Mission1.mission to 0, turns free flight off and flips the flag.
 */
using UnityEngine;
using System.Collections;

public class OtherSims : MonoBehaviour {

	public Texture2D guiFreeFlight;
	public Texture2D guiFreeFlight_tapped;
	public AudioSource click;
	[System.NonSerialized]
	public static bool otherSims;
	
	public GameObject More_games_control;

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
		}
		
		// At exactly 1136 pixels wide the button grows by 1.14, so 100 pixels becomes 114.
		if(Screen.width == 1136)
		{
			guiX = guiX * 1.14f;
			Rect inset = guiTexture.pixelInset;
			inset.width = guiX;
			guiTexture.pixelInset = inset;
			
			guiY = guiY * 1.14f;
			inset = guiTexture.pixelInset;
			inset.height = guiY;
			guiTexture.pixelInset = inset;
			
		}
		
		More_games_control = GameObject.Find ("More_games_control");
	}
	
	public void Awake()
	{
		// Awake clears otherSims and simulation_btn.flySimulation before any Start runs, so the
		// button begins in the off state.
		guiTexture.texture = guiFreeFlight;
		simulation_btn.flySimulation = false;
		otherSims = false;
	}
	
	public void Update () {
		
		// The texture is set from the flag every frame, so a change made by any script shows on
		// the next frame.
		if(otherSims == false)
			guiTexture.texture = guiFreeFlight;
		else
			guiTexture.texture = guiFreeFlight_tapped;
			
		if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
		{
			
			click.Play();
			Destroy( GameObject.Find("GUI_FLIR_tutorial(Clone)") );
			Mission1.mission = 0;
			if(ControlsInfo.freeflight == true)
				ControlsInfo.freeflight = false;
			
			if(!otherSims)
				otherSims = true;
			
			else
				otherSims = false;
		}
		
	}
	
	public IEnumerator Delay()
    {
        yield return new WaitForSeconds(0.1f);
        guiTexture.texture = guiFreeFlight;
    }
}
