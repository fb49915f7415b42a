using UnityEngine;

/// <summary>
/// Base landing trigger of mission 0: complete once the player's Collider enters it, not crashed,
/// with nothing else to do.
/// </summary>
[System.Serializable]
public class Complete_mission_0 : MonoBehaviour {

	[System.NonSerialized]
	public static bool complete;

	public void Awake() {
		complete = false;
	}

	public void OnTriggerEnter(Collider other) {
		if (other.gameObject.name == "Collider" && helicopter_script.crashedHelicopter == false)
			complete = true;
	}
}
