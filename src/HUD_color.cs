using UnityEngine;

/// <summary>
/// HUD colour button: 1 green, 2 red, 3 yellow. Each tap moves to the next one.
/// </summary>
[System.Serializable]
public class HUD_color : MonoBehaviour {

	[System.NonSerialized]
	public static int hudColor;

	public void Awake() {
		hudColor = 1;
	}

	public void Update() {
		if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) {
			if (hudColor < 3)
				hudColor++;
			else
				hudColor = 1;
		}
	}
}
