using UnityEngine;

/// <summary>
/// Marks a sim level, one started from the simulation button: simLevel holds while this object
/// lives.
/// </summary>
[System.Serializable]
public class GUI_rotor : MonoBehaviour {

	[System.NonSerialized]
	public static bool simLevel;

	public void Awake() {
		simLevel = true;
	}

	public void OnDestroy() {
		simLevel = false;
	}
}
