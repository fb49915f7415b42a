using UnityEngine;

/// <summary>
/// Base landing trigger of mission 7: complete once the player's Collider enters it, not crashed,
/// after the second waypoint.
/// </summary>
[System.Serializable]
public class Complete_mission_7 : MonoBehaviour {

	[System.NonSerialized]
	public static bool complete;

	public void Awake() {
		complete = false;
	}

	public void OnTriggerEnter(Collider other) {
		if (other.gameObject.name == "Collider" && helicopter_script.crashedHelicopter == false && target_waypoint.waypoint2_reached == true)
			complete = true;
	}
}
