using UnityEngine;

/// <summary>
/// Tutorial button of the main menu. A tap asks Menu_controls to load the tutorial level.
/// </summary>
[System.Serializable]
public class ControlsInfo : MonoBehaviour {

	[System.NonSerialized]
	public static bool flyTutorial;
	[System.NonSerialized]
	public static bool freeflight;

	public void Awake() {
		flyTutorial = false;
		freeflight = false;
	}

	public void Update() {
		if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
			flyTutorial = true;
	}
}
