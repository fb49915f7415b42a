using UnityEngine;

/// <summary>
/// Holds the flown helicopter's place in the menu's order. It must wake before helicopter_script,
/// which reads it in its own Awake.
/// </summary>
[System.Serializable]
public class Fly_control : MonoBehaviour {

	[System.NonSerialized]
	public static int chopper;

	private static readonly string[] vehicles = { "uh60", "mi8", "apache", "uh1", "oh6", "mi24", "ka50" };

	public void Awake() {
		chopper = System.Array.IndexOf(vehicles, PlayerPrefs.GetString("vehicle"));
	}
}
