/*
 * Each frame, writes the helicopter's speed into a TextMesh and shows or hides its renderer
 * according to the view mode. In the cockpit, the text follows the HUD colour and is hidden after
 * a crash. In the third-person view, it is green. In any other view, the renderer keeps its last
 * state.
 */
using UnityEngine;

public class Text_rychlost_napis : MonoBehaviour {
	public TextMesh Text;
	static public string rychlost;
	
	void Update () {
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
				
				// The gauge value is divided by 2.532 and rounded, so a raw 253 gives 99.92, which
				// is shown as 100. The Apache shows the bare number.
				rychlost = string.Empty + Mathf.Round (Dashboard_Gauges_Script.rychlostInt / 2.532f);
				Text.text = rychlost;
				}
				else {
				rychlost = "SPD: " + Mathf.Round (Dashboard_Gauges_Script.rychlostInt / 2.532f) + " kts";
				Text.text = rychlost;
				}
			}
			else renderer.enabled = false;
		}
		
		else if (Flir_script.inThird == true)
    	{

        		renderer.material.color = new Color(0,1,0,2);	
				rychlost = "SPD: " + Mathf.Round (Dashboard_Gauges_Script.rychlostInt / 2.532f) + " kts";
				Text.text = rychlost;	
				renderer.enabled = true;		
			
		}		
}
}
