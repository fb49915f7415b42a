/*
 * Shows the object named Rope only while waypoint1 reports inWaypoint and speed is low, and hides
 * it once Rescue_trigger reports a rescue.
 */
using UnityEngine;

[System.Serializable]
public class Show_rope : MonoBehaviour {

	GameObject rope;
	
	public virtual void Start ()   {

		rope = GameObject.Find("Rope");
	}

	
	public virtual void Update ()   {

		
		if (waypoint1.inWaypoint == true) {
			// A rychlostInt of 37 gives 14.61 and shows the rope; 38 gives 15.01 and hides it.
			if (!(Dashboard_Gauges_Script.rychlostInt / 2.532f >= 15))
				rope.active = true;
			
			else
				rope.active = false;
		}
		
		else
			rope.active = false;

		if (Rescue_trigger.rescued == true)
			rope.active = false;
		
	}

}
