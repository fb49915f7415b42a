/*
 * Writes the rounded fuel percentage into a TextMesh. In cockpit view the text takes the HUD_color
 * tint and is hidden after a crash; in third-person view it is plain green; in any other view it
 * is left unchanged.
 */
using UnityEngine;

[System.Serializable]
public class Text_fuel : MonoBehaviour {
	public TextMesh Text;
	
	static public string fuelText;
	
	public virtual void Update ()   {
		
		
		if (Flir_script.inCockpit == true)
			if (!helicopter_script.crashedHelicopter) {
				renderer.enabled = true;

				// hudColor 1 gives green, 2 red and 3 yellow; any other value keeps the last
				// color.
				if ((HUD_color.hudColor == 1))
					renderer.material.color = new Color(0, 1, 0, 2);

				if ((HUD_color.hudColor == 2))
					renderer.material.color = new Color(1, 0, 0, 1);

				if ((HUD_color.hudColor == 3))
					renderer.material.color = Color.yellow;

				// For example, fuelPercent 73.6 gives "FUEL:  74 %".
				fuelText = ("FUEL" + ":  " + Mathf.Round(Dashboard_Gauges_Script.fuelPercent) + " " + "%");
				Text.text = fuelText;
			}

			else
				renderer.enabled = false;
		
		else if (Flir_script.inThird == true) {
			renderer.material.color = new Color(0, 1, 0, 2);
			
			fuelText = ("FUEL" + ":  " + Mathf.Round(Dashboard_Gauges_Script.fuelPercent) + " " + "%");
			Text.text = fuelText;
			renderer.enabled = true;
		}
		
	}

}
