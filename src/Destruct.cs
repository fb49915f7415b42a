using UnityEngine;

/// <summary>
/// Destructible scenery: respawnTime is how long, in seconds, a movable prefab stays before
/// Prefab_destroy removes it.
/// </summary>
[System.Serializable]
public class Destruct : MonoBehaviour {

	[System.NonSerialized]
	public static float respawnTime = 10;
}
