using UnityEngine;

/// <summary>
/// The rescue waypoint's area: inWaypoint holds while the player's Collider stays inside.
/// </summary>
[System.Serializable]
public class waypoint1 : MonoBehaviour {

	[System.NonSerialized]
	public static bool inWaypoint;

	public void Awake() {
		inWaypoint = false;
	}

	public void OnTriggerStay(Collider other) {
		if (other.gameObject.name == "Collider")
			inWaypoint = true;
	}

	public void OnTriggerExit(Collider other) {
		if (other.gameObject.name == "Collider")
			inWaypoint = false;
	}
}
