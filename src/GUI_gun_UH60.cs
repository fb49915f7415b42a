using UnityEngine;

/// <summary>
/// Door gun fire button of the uh60. shooting is set each frame a finger rests on it and cleared
/// once none does; the weapon also clears it after each shot.
/// </summary>
[System.Serializable]
public class GUI_gun_UH60 : MonoBehaviour {

	[System.NonSerialized]
	public static bool shooting;

	public void Awake() {
		shooting = false;
	}

	public void Update() {
		shooting = GUI_gun.Resting(guiTexture);
	}
}
