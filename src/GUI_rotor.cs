using UnityEngine;

/// <summary>
/// Marks a flight level (free flight, mission or tutorial): simLevel holds while this object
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
