/*
 * Each frame divides Dashboard_Gauges_Script.rychlostInt by 2.532, rounds it into a TextMesh and
 * keeps the string in the static rychlost. Cockpit text is colored by HUD_color.hudColor and
 * hidden after a crash, while the third-person view uses a fixed color unless Text_vyska.ka50 is
 * set.
 */
using System;
using UnityEngine;

[Serializable]
public class Text_rychlost : MonoBehaviour
{
	public TextMesh Text;

	[NonSerialized]
	public static string rychlost;

	public virtual void Update()
	{
		if (Flir_script.inCockpit == true)
		{
			if (!helicopter_script.crashedHelicopter)
			{
				renderer.enabled = true;
				if (HUD_color.hudColor == 1)
				{
					renderer.material.color = new Color(0f, 1f, 0f, 2f);
				}
				if (HUD_color.hudColor == 2)
				{
					renderer.material.color = new Color(1f, 0f, 0f, 1f);
				}
				if (HUD_color.hudColor == 3)
				{
					renderer.material.color = Color.yellow;
				}
				// Flir_script.Apache and Text_vyska.ka50 get the bare number, and all others get
				// the "SPD: " prefix and " kts" suffix, so 506 becomes "SPD: 200 kts".
				if (Flir_script.Apache == true)
				{
					rychlost = "" + Mathf.Round(Dashboard_Gauges_Script.rychlostInt / 2.532f);
					Text.text = rychlost;
				}
				else if (Text_vyska.ka50 == true)
				{
					rychlost = "" + Mathf.Round(Dashboard_Gauges_Script.rychlostInt / 2.532f);
					Text.text = rychlost;
				}
				else
				{
					rychlost = "SPD: " + Mathf.Round(Dashboard_Gauges_Script.rychlostInt / 2.532f) + " kts";
					Text.text = rychlost;
				}
			}
			else
			{
				renderer.enabled = false;
			}
		}
		else if (Flir_script.inThird == true)
		{
			if (!Text_vyska.ka50)
			{
				renderer.material.color = new Color(0f, 1f, 0f, 2f);
				rychlost = "SPD: " + Mathf.Round(Dashboard_Gauges_Script.rychlostInt / 2.532f) + " kts";
				Text.text = rychlost;
				renderer.enabled = true;
			}
			else
			{
				renderer.enabled = false;
			}
		}
	}
}
