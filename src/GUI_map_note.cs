using UnityEngine;

/// <summary>
/// Tutorial note state that other scripts read and reset.
/// </summary>
[System.Serializable]
public class GUI_map_note : MonoBehaviour {

	[System.NonSerialized]
	public static bool showGUI;
}
