using UnityEngine;

/// <summary>
/// Gun fire button of the apache and the oh6. Each frame a finger rests on it, shooting is set; the weapon clears it after each shot.
/// </summary>
[System.Serializable]
public class GUI_gun : MonoBehaviour {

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
