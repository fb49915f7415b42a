using UnityEngine;

/// <summary>
/// Base landing trigger of mission 2: complete once the player's Collider enters it, not crashed,
/// after the VIP has landed.
/// </summary>
[System.Serializable]
public class Complete_mission_2 : MonoBehaviour {

	[System.NonSerialized]
	public static bool complete;

	public void Awake() {
		complete = false;
	}

	public void OnTriggerEnter(Collider other) {
		if (other.gameObject.name == "Collider" && helicopter_script.crashedHelicopter == false && trigger_landing_vip.splneno == true)
			complete = true;
	}
}
