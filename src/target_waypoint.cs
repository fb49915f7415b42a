using UnityEngine;

/// <summary>
/// The mission's route, one in each mission scene. missionNr tells the scripts which mission runs
/// (-1 outside missions); reaching the current waypoint sets its flag and moves to the next.
/// Triggers and targets also set the flags themselves.
/// </summary>
[System.Serializable]
public class target_waypoint : MonoBehaviour {

	[System.NonSerialized]
	public static int missionNr = -1;
	[System.NonSerialized]
	public static int waypoint_nr;
	[System.NonSerialized]
	public static bool waypoint1_reached;
	[System.NonSerialized]
	public static bool waypoint2_reached;
	[System.NonSerialized]
	public static bool waypoint3_reached;

	public int mission;
	/// <summary>Waypoints 1 to 3 in order; an empty place is one that a trigger reports.</summary>
	public Transform[] waypoints;
	public float reachDistance = 50;
	public GameObject player;

	public void Awake() {
		missionNr = mission;
		waypoint_nr = 1;
		waypoint1_reached = false;
		waypoint2_reached = false;
		waypoint3_reached = false;
		player = GameObject.Find("player_Helicopter");
	}

	public void OnDestroy() {
		missionNr = -1;
	}

	public void Update() {
		if (waypoint_nr < 1 || waypoint_nr > waypoints.Length || waypoints[waypoint_nr - 1] == null)
			return;
		if (Vector3.Distance(player.transform.position, waypoints[waypoint_nr - 1].position) <= reachDistance) {
			if (waypoint_nr == 1)
				waypoint1_reached = true;
			else if (waypoint_nr == 2)
				waypoint2_reached = true;
			else
				waypoint3_reached = true;
			waypoint_nr++;
		}
	}
}
