using UnityEngine;

/// <summary>
/// Rocket fire button. shooting is set each frame a finger rests on it and cleared once none does;
/// the weapon also clears it after each shot.
/// </summary>
[System.Serializable]
public class GUI_rockets : MonoBehaviour {

	[System.NonSerialized]
	public static bool shooting;

	public void Awake() {
		shooting = false;
	}

	public void Update() {
		shooting = GUI_gun.Resting(guiTexture);
	}
}
