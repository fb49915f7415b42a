using UnityEngine;

/// <summary>
/// Marks a tutorial level: tutorialOn holds while this object lives.
/// </summary>
[System.Serializable]
public class Tutorial : MonoBehaviour {

	[System.NonSerialized]
	public static bool tutorialOn;

	public void Awake() {
		tutorialOn = true;
	}

	public void OnDestroy() {
		tutorialOn = false;
	}
}
