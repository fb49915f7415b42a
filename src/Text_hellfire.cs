/*
 * Shows Create_missile.helfire_number with a label chosen in Awake from the saved "vehicle"
 * preference. In cockpit view the text takes the HUD_color tint and is hidden after a crash; in
 * other views it is green.
 */
using UnityEngine;

[System.Serializable]
public class Text_hellfire : MonoBehaviour {
	public TextMesh Text;
	
	bool apache;
	
	string napis_velky;
	
	string napis;

	static public string missileText;

	
	/// <summary>
	/// Only the apache branch sets napis_velky; for other vehicles it stays null, but apache being
	/// false keeps it from being read.
	/// </summary>
	public virtual void Awake ()   {

		if ((PlayerPrefs.GetString("vehicle") == "apache")) {
			apache = true;
			
			napis_velky = "HELLFIRE";
			
			napis = "Hellfire";
		}

		else {
			apache = false;
			
			napis = "Missiles";
		}
		
	}

	
	public virtual void Update ()   {

		
		if (Flir_script.inCockpit == true)
			if (!helicopter_script.crashedHelicopter) {
				renderer.enabled = true;

				if ((HUD_color.hudColor == 1))
					renderer.material.color = new Color(0, 1, 0, 2);

				if ((HUD_color.hudColor == 2))
					renderer.material.color = new Color(1, 0, 0, 1);

				if ((HUD_color.hudColor == 3))
					renderer.material.color = Color.yellow;

				// For example, an apache count of 8 gives "HELLFIRE: 8" here, "Hellfire: 8"
				// outside the cockpit, and "Missiles: 8" for other vehicles.
				if (apache == true)
					missileText = (napis_velky + ": " + Create_missile.helfire_number);

				else
					missileText = (napis + ": " + Create_missile.helfire_number);

				Text.text = missileText;
			}

			else
				renderer.enabled = false;
		
		else {
			renderer.material.color = new Color(0, 1, 0, 2);
			renderer.enabled = true;
			missileText = (napis + ": " + Create_missile.helfire_number);
			Text.text = missileText;
		}
		
	}

}
