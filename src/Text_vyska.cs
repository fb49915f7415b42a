/*
 * Each frame, writes the altitude gauge value into a TextMesh, with the format chosen by aircraft.
 * The Apache and the ka50 get a bare number with a leading space, and others get "ALT: N ft".
 * Start turns the saved vehicle choice into the static uh60 and ka50 flags. In the third-person
 * view, the ka50 hides the text.
 */
using UnityEngine;

public class Text_vyska : MonoBehaviour {
	
	public TextMesh Text;
	public string vyska;
	string vehicle;
	
	static public bool uh60;
	static public bool ka50;

	void Start() {
		vehicle = PlayerPrefs.GetString("vehicle");
		// Any other saved value, or none at all, leaves both flags false.
		if (vehicle == "uh60") uh60 = true; else uh60 = false;
		if (vehicle == "ka50") ka50 = true; else ka50 = false;
	}

	void Update()
	{

		
		if (Flir_script.inCockpit == true)
    	{
        	if (!helicopter_script.crashedHelicopter)
			{
        		renderer.enabled = true;
				if (HUD_color.hudColor == 1) renderer.material.color = new Color(0,1,0,2);
				if (HUD_color.hudColor == 2) renderer.material.color = new Color(1,0,0,1);
				if (HUD_color.hudColor == 3) renderer.material.color = Color.yellow;

				// The Apache test comes first, so the Apache format wins even if ka50 is also set.
				if (Flir_script.Apache == true)
				{
				vyska = " " + Dashboard_Gauges_Script.vyskaInt;
				Text.text = vyska;
				}
				else if (ka50 == true)
				{
				vyska = " " + Dashboard_Gauges_Script.vyskaInt + "";
				Text.text = vyska;
				}
				else {
				vyska = "ALT: " + Dashboard_Gauges_Script.vyskaInt + " ft";
				Text.text = vyska;
				}
			}
			else renderer.enabled = false;		
		}
		
		else if (Flir_script.inThird == true)
    	{
		if (!ka50)
		{
        		renderer.material.color = new Color(0,1,0,2);	
				vyska = "ALT: " + Dashboard_Gauges_Script.vyskaInt + " ft";
				Text.text = vyska;	
				renderer.enabled = true;		
			}
			else renderer.enabled = false;
		}				
}

}
