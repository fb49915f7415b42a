using UnityEngine;

/// <summary>
/// Base landing trigger of mission 1: complete once the player's Collider enters it, not crashed,
/// after the third waypoint.
/// </summary>
[System.Serializable]
public class Complete_mission_1 : MonoBehaviour {

	[System.NonSerialized]
	public static bool complete;

	public void Awake() {
		complete = false;
	}

	public void OnTriggerEnter(Collider other) {
		if (other.gameObject.name == "Collider" && helicopter_script.crashedHelicopter == false && target_waypoint.waypoint3_reached == true)
			complete = true;
	}
}
