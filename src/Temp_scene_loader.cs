using System.Collections;
using UnityEngine;

/// <summary>
/// Loader of the two loading scenes. Once the loading image has shown for a frame, "temp_scene"
/// loads the level that Menu_controls or GUI_GameOver put in temp_load, and "temp_scene_menu"
/// loads the main menu.
/// </summary>
[System.Serializable]
public class Temp_scene_loader : MonoBehaviour {

	public IEnumerator Start() {
		yield return null;
		if (Application.loadedLevelName == "temp_scene_menu") {
			if (Resolution_script.lowRes == true)
				Application.LoadLevel("Main_menu_LO");
			else
				Application.LoadLevel("Main_menu");
		}
		else
			Application.LoadLevel(Menu_controls.temp_load);
	}
}
