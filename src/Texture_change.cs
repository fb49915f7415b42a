/*
 * Swaps this object's material between its normal look and thermal looks, and only for the Apache
 * or ka50. Awake keeps the starting texture and finds the black hot and white hot FLIR objects. In
 * FLIR, each frame picks day TV, black hot or white hot. Outside FLIR, the normal texture and grey
 * tint come back.
 */
using UnityEngine;

public class Texture_change : MonoBehaviour {
	
	public GameObject BHOT;
	public GameObject WHOT;	
	private Texture texture;
	public Texture whiteTex;
	static public bool prepinac;
	
	bool apacheOrKa50;

	void Awake()
	{
		// Every restore to the normal look puts back the texture read here.
		texture = gameObject.renderer.material.mainTexture;

		BHOT = GameObject.Find("FLIR_BHOT");
		WHOT = GameObject.Find("FLIR_WHOT");

		
		if (PlayerPrefs.GetString("vehicle") == "apache" || PlayerPrefs.GetString("vehicle") == "ka50") apacheOrKa50 = true; else apacheOrKa50 = false;	


        
	}
	
    
	void Update()
	{
		
		if (apacheOrKa50 == true)
		{
		if (Flir_script.inFlir == true)
		{
		if (DTV_script.dtvOn == true)
		{
		gameObject.renderer.material.	mainTexture = texture;
		gameObject.renderer.material.color = new Color(0.6f,0.6f,0.6f,1.0f);
		}
		else if (BHOT.active == true) {
        gameObject.renderer.material.color = new Color(0.1f,0.1f,0.1f,1.0f);
       
		}
		else { 
		gameObject.renderer.material.mainTexture = whiteTex;
        gameObject.renderer.material.color = new Color(1.0f,1.0f,1.0f,1.0f);
		}	
		}	
		else
		{
		// Texture and tint are written only when either differs from the outside look, as black hot
		// keeps the texture and changes the tint alone.
		if (gameObject.renderer.material.mainTexture != texture || gameObject.renderer.material.color != new Color(0.6f,0.6f,0.6f,1.0f))
		{
		gameObject.renderer.material.mainTexture = texture;
        gameObject.renderer.material.color = new Color(0.6f,0.6f,0.6f,1.0f);
		}		
		}

		}
		
	
	
        
        
    }

}
