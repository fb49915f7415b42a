/*
 * Shows the apache_gun bullet count, labelled CAN with the HUD_color tint in cockpit view and Gun
 * in plain green in every other view; in cockpit view it is hidden after a crash.
 */
using UnityEngine;

[System.Serializable]
public class Text_gun : MonoBehaviour {
	public TextMesh Text;
	
	static public string gunCount;
	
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

				// For example, a bullet_amount of 120 gives "CAN: 120"; outside the cockpit the
				// same count reads "Gun: 120".
				gunCount = ("CAN" + ": " + apache_gun.bullet_amount);
				Text.text = gunCount;
			}

			else
				renderer.enabled = false;
		
		else {
			renderer.material.color = new Color(0, 1, 0, 2);
			renderer.enabled = true;
			gunCount = ("Gun" + ": " + apache_gun.bullet_amount);
			Text.text = gunCount;
		}
		
	}

}
