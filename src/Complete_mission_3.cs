using UnityEngine;

/// <summary>
/// Base landing trigger of mission 3: complete once the player's Collider enters it, not crashed,
/// after the bridge targets are down.
/// </summary>
[System.Serializable]
public class Complete_mission_3 : MonoBehaviour {

	[System.NonSerialized]
	public static bool complete;

	public void Awake() {
		complete = false;
	}

	public void OnTriggerEnter(Collider other) {
		if (other.gameObject.name == "Collider" && helicopter_script.crashedHelicopter == false && most_vip.splneno == true)
			complete = true;
	}
}
