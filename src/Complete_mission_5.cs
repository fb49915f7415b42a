using UnityEngine;

/// <summary>
/// Base landing trigger of mission 5: complete once the player's Collider enters it, not crashed,
/// after the landing zone was reached.
/// </summary>
[System.Serializable]
public class Complete_mission_5 : MonoBehaviour {

	[System.NonSerialized]
	public static bool complete;
	/// <summary>The hoist rescue is done.</summary>
	[System.NonSerialized]
	public static bool splneno;

	public void Awake() {
		complete = false;
		splneno = false;
	}

	public void Update() {
		splneno = Rescue_trigger.rescued;
	}

	public void OnTriggerEnter(Collider other) {
		if (other.gameObject.name == "Collider" && helicopter_script.crashedHelicopter == false && trigger_landing_vip.splneno == true)
			complete = true;
	}
}
