using UnityEngine;

/// <summary>
/// Tutorial note state that other scripts read and reset.
/// </summary>
[System.Serializable]
public class GUI_rotor_note : MonoBehaviour {

	[System.NonSerialized]
	public static bool guiRotor_clicked;
}
