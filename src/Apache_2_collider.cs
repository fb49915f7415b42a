using UnityEngine;

/// <summary>
/// The wingman's body. A rocket flying into it sets ApacheHit, which removes the live rockets.
/// </summary>
[System.Serializable]
public class Apache_2_collider : MonoBehaviour {

	[System.NonSerialized]
	public static bool ApacheHit;

	public void Awake() {
		ApacheHit = false;
	}

	public void OnTriggerEnter(Collider other) {
		if (other.GetComponent<rocket_destroy>() != null)
			ApacheHit = true;
	}
}
