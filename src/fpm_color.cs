/*
 * Colours this marker by HUD_color.hudColor in cockpit view and hides it once the helicopter has
 * crashed.
 */
using UnityEngine;

[System.Serializable]
public class fpm_color : MonoBehaviour {
	
	public void Awake() {
		renderer.enabled = true;
	}
	
	public void Update () {
		// Update never turns the renderer back on, so after a crash only Awake shows it again.
		if (helicopter_script.crashedHelicopter == true)
			renderer.enabled = false;
		if(Flir_script.inCockpit == true) {
			if (HUD_color.hudColor == 1)
				renderer.material.color = Color.green;
			if (HUD_color.hudColor == 2)
				renderer.material.color = Color.red;
			if (HUD_color.hudColor == 3)
				renderer.material.color = Color.yellow;
		}
	}
}
