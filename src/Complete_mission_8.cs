using UnityEngine;

/// <summary>
/// Base landing trigger of mission 8: complete once the player's Collider enters it, not crashed,
/// after all its enemies are down.
/// </summary>
[System.Serializable]
public class Complete_mission_8 : MonoBehaviour {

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
		splneno = AllDown(enemy);
	}

	/// <summary>True when no enemy has its Rigidbody left; missions 9 and 10 count theirs so too.</summary>
	public static bool AllDown(GameObject[] enemy) {
		foreach (GameObject target in enemy)
			if (target.rigidbody)
				return false;
		return true;
	}

	public void OnTriggerEnter(Collider other) {
		if (other.gameObject.name == "Collider" && helicopter_script.crashedHelicopter == false && splneno == true)
			complete = true;
	}
}
