using UnityEngine;

/// <summary>
/// Targeting on the FLIR camera. Of the tagged targets, the nearest one within a few degrees of
/// the camera's forward is locked for the missiles and the cross.
/// </summary>
[System.Serializable]
public class target_helfires : MonoBehaviour {

	[System.NonSerialized]
	public static GameObject[] mytargets = new GameObject[0];
	[System.NonSerialized]
	public static Transform targetPos;
	[System.NonSerialized]
	public static bool locked;
	[System.NonSerialized]
	public static bool cross_active;

	public string targetTag = "Enemy";
	public float lockAngle = 5;

	public void Awake() {
		mytargets = new GameObject[0];
		targetPos = null;
		locked = false;
		cross_active = false;
	}

	public void Update() {
		mytargets = GameObject.FindGameObjectsWithTag(targetTag);
		Transform nearest = null;
		float nearestDistance = 0;
		foreach (GameObject target in mytargets) {
			Vector3 toTarget = target.transform.position - transform.position;
			if (Vector3.Angle(transform.forward, toTarget) <= lockAngle && (nearest == null || toTarget.magnitude < nearestDistance)) {
				nearest = target.transform;
				nearestDistance = toTarget.magnitude;
			}
		}
		targetPos = nearest;
		locked = nearest != null;
		cross_active = locked;
	}
}
