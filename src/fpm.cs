/*
 * Shows a marker only in cockpit view before a crash, colouring it from HUD_color.hudColor and
 * copying the player's roll.
 */
using UnityEngine;

[System.Serializable]
public class fpm : MonoBehaviour {
	
	public GameObject player;

	public void Awake() {
		helicopter_script.crashedHelicopter = false;
		renderer.enabled = true;
		// The helicopter is found by name, so an object named player_Helicopter must exist at
		// Awake.
		player = GameObject.Find("player_Helicopter");
	}
	
	public void Update () {
		if(Flir_script.inCockpit == true) {
			if(helicopter_script.crashedHelicopter == false) {
				renderer.enabled = true;
				// Values 1, 2 and 3 pick green, red and yellow; any other value keeps the current
				// colour.
				if (HUD_color.hudColor == 1)
					renderer.material.color = Color.green;
				if (HUD_color.hudColor == 2)
					renderer.material.color = Color.red;
				if (HUD_color.hudColor == 3)
					renderer.material.color = Color.yellow;
				// A roll of exactly 0 is not copied, so the marker keeps its last roll; for
				// example, if the player rolls to 15 degrees and then to 0, the marker stays at
				// 15.
				if (player.transform.eulerAngles.z != 0) {
					Vector3 angles = transform.eulerAngles;
					angles.z = player.transform.eulerAngles.z;
					transform.eulerAngles = angles;
				}
			} else {
				renderer.enabled = false;
			}
		} else {
			renderer.enabled = false;
		}
	}
}
