using UnityEngine;

/// <summary>
/// Base landing trigger of mission 10: complete once the player's Collider enters it, not crashed,
/// after all its enemies are down.
/// </summary>
[System.Serializable]
public class Complete_mission_10 : MonoBehaviour {

	[System.NonSerialized]
	public static bool complete;
	/// <summary>Every enemy is down: none has its Rigidbody left, as lod_vip counts them.</summary>
	[System.NonSerialized]
	public static bool splneno;
	public GameObject[] enemy;

	public void Awake() {
		complete = false;
		splneno = false;
	}

	public void Update() {
		splneno = Complete_mission_8.AllDown(enemy);
	}

	public void OnTriggerEnter(Collider other) {
		if (other.gameObject.name == "Collider" && helicopter_script.crashedHelicopter == false && splneno == true)
			complete = true;
	}
}
