/*
 * Drives the scene ambient light from the static stmivani flag. While the flag is false, the
 * ambient fades toward white; while it is true, and after a crash, it is held at a dark grey of
 * 0.15. Low-resolution mode skips all of this.
 */
using UnityEngine;

public class Texture_change_ambient : MonoBehaviour {
	
    static public float changeTime = 1.0f;
 
	void Awake()
    {
	if (Resolution_script.lowRes) return;
	
		Flir_script.stmivani = false;
        RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Color.white, changeTime * Time.deltaTime);
		RenderSettings.ambientLight = new Color(0.15f,0.15f,0.15f,1.0f);
		Flir_script.stmivani=true;
    }
    
	void Update()
	{
		if (Resolution_script.lowRes) return;
		
		if (helicopter_script.crashedHelicopter == true) RenderSettings.ambientLight = new Color(0.15f,0.15f,0.15f,1.0f); //crash
				
		if (Flir_script.stmivani == false)
		{        	
        // The lerp factor is changeTime times the frame time, so at 60 fps with changeTime 1 each
        // frame closes about 1/60 of the remaining gap.
        RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Color.white, changeTime * Time.deltaTime);
		}
		else 
		{
        RenderSettings.ambientLight = new Color(0.15f,0.15f,0.15f,1.0f);
		
		}
	
	}
}
