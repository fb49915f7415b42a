/*
 * Awards a one-time land-on-water achievement, stored in PlayerPrefs, when the player helicopter
 * enters this trigger.
 */
using UnityEngine;

[System.Serializable]
public class collider_reka : MonoBehaviour {

	public GameObject player_Helicopter;
	public U3DXT.iOS.GameKit.GameKitXT csScript;
	[System.NonSerialized]
	public static bool water_land;
	public GameObject achievement_audio;

	public void Awake() {
		// GetInt returns 0 for a missing key, so a fresh install counts as not earned; the
		// achievement sound object is looked up only in that case, and OnTriggerEnter uses it only
		// then.
		if(PlayerPrefs.GetInt("land_on_water") == 0) {
			water_land = false;
			achievement_audio = GameObject.Find("_Achievements");
		} else {
			water_land = true;
		}
	}

	public void OnTriggerEnter(Collider other) {
		// Only the player helicopter earns it, once: saved, with the achievement sound.
		if (other.gameObject == player_Helicopter && water_land == false) {
			water_land = true;
			PlayerPrefs.SetInt("land_on_water", 1);
			achievement_audio.audio.Play();
		}
	}
}
