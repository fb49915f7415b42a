/*
 * Shows the altitude as a TextMesh each frame. In the cockpit, it follows the HUD colour and is
 * hidden after a crash; the Apache gets the bare number and other aircraft get a labelled value.
 * In the third-person view, it is green and shown.
 */
using UnityEngine;

public class Text_vyska_napis : MonoBehaviour {
	
	public TextMesh Text;
	public string vyska;

	void Update ()
	{

		if (Flir_script.inCockpit == true)
    	{
        	if (!helicopter_script.crashedHelicopter)
			{
        		renderer.enabled = true;
				if (HUD_color.hudColor == 1) renderer.material.color = new Color(0,1,0,2);
				if (HUD_color.hudColor == 2) renderer.material.color = new Color(1,0,0,1);
				if (HUD_color.hudColor == 3) renderer.material.color = Color.yellow;
				if (Flir_script.Apache == true)
				{
				vyska = " " + Dashboard_Gauges_Script.vyskaInt;
				Text.text = vyska;
				}
				else {
				// Here the unit follows the number with no space, as in "ALT: 500ft", while the
				// third-person branch writes "ALT: 500 ft".
				vyska = "ALT: " + Dashboard_Gauges_Script.vyskaInt +"ft";
				Text.text = vyska;
				}
			}
			else renderer.enabled = false;		
		}
		
				else if (Flir_script.inThird == true)
    	{

        		renderer.material.color = new Color(0,1,0,2);	
				vyska = "ALT: " + Dashboard_Gauges_Script.vyskaInt + " ft";
				Text.text = vyska;	
				renderer.enabled = true;		
			
		}
		
}
}
