using UnityEngine;

/// <summary>
/// The mission GUI object of mission scenes. mission_GO is null (destroyed) outside them.
/// </summary>
[System.Serializable]
public class GUI_guit : MonoBehaviour {

	[System.NonSerialized]
	public static GameObject mission_GO;

	public void Awake() {
		mission_GO = gameObject;
	}
}
