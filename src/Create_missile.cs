using UnityEngine;

/// <summary>
/// Missile button. A tap with missiles left launches one from the spawn point; Homing steers it to
/// the locked target.
/// </summary>
[System.Serializable]
public class Create_missile : MonoBehaviour {

	[System.NonSerialized]
	public static int helfire_number;
	/// <summary>A full load: 16 on the apache, 8 on the others.</summary>
	[System.NonSerialized]
	public static int default_amount;
	[System.NonSerialized]
	public static bool justFired;

	public GameObject missilePrefab;
	public Transform spawnPoint;

	public void Awake() {
		if (PlayerPrefs.GetString("vehicle") == "apache")
			default_amount = 16;
		else
			default_amount = 8;
		helfire_number = default_amount;
		justFired = false;
	}

	public void Update() {
		if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition) && helfire_number > 0) {
			Instantiate(missilePrefab, spawnPoint.position, spawnPoint.rotation);
			helfire_number = helfire_number - 1;
			justFired = true;
		}
	}
}
