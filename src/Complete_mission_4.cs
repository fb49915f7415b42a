using UnityEngine;

/// <summary>
/// Base landing trigger of mission 4: complete once the player's Collider enters it, not crashed,
/// after the ship's targets are down.
/// </summary>
[System.Serializable]
public class Complete_mission_4 : MonoBehaviour {

	[System.NonSerialized]
	public static bool complete;

	public void Awake() {
		complete = false;
	}

	public void OnTriggerEnter(Collider other) {
		if (other.gameObject.name == "Collider" && helicopter_script.crashedHelicopter == false && lod_vip.splneno == true)
			complete = true;
	}
}
