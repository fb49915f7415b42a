using UnityEngine;

/// <summary>
/// Firing range of raketomet_rotation_short: inRadius holds while the player is inside.
/// </summary>
[System.Serializable]
public class rocket_radius_short : MonoBehaviour {

	[System.NonSerialized]
	public static bool inRadius;
	public GameObject player;

	public void Awake() {
		inRadius = false;
	}

	public void OnTriggerEnter(Collider other) {
		if (other.gameObject == player)
			inRadius = true;
	}

	public void OnTriggerExit(Collider other) {
		if (other.gameObject == player)
			inRadius = false;
	}
}
