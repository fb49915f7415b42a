using UnityEngine;

/// <summary>
/// Rocket fire button. Each frame a finger rests on it, shooting is set; the weapon clears it after each shot.
/// </summary>
[System.Serializable]
public class GUI_rockets : MonoBehaviour {

	[System.NonSerialized]
	public static bool shooting;

	public void Awake() {
		shooting = false;
	}

	public void Update() {
		foreach (Touch touch in Input.touches) {
			if (touch.phase != TouchPhase.Ended && guiTexture.HitTest(touch.position))
				shooting = true;
		}
	}
}
