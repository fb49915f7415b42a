using UnityEngine;

/// <summary>
/// Gun fire button of the apache and the oh6. shooting is set each frame a finger rests on it and
/// cleared once none does; the weapon also clears it after each shot.
/// </summary>
[System.Serializable]
public class GUI_gun : MonoBehaviour {

	[System.NonSerialized]
	public static bool shooting;

	public void Awake() {
		shooting = false;
	}

	public void Update() {
		shooting = Resting(guiTexture);
	}

	/// <summary>Whether a finger rests on the button this frame; the other fire buttons ask too.</summary>
	public static bool Resting(GUITexture button) {
		foreach (Touch touch in Input.touches) {
			if (touch.phase != TouchPhase.Ended && button.HitTest(touch.position))
				return true;
		}
		return false;
	}
}
