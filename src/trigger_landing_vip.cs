/*
 * On entry, marks the VIP landing done, plays a sound 2 seconds later and advances the waypoint:
 * to 4 in mission 2, otherwise to 2.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class trigger_landing_vip : MonoBehaviour
{
	public Collider coll;

	[NonSerialized]
	public static bool splneno;

	public virtual void Awake()
	{
		trigger_landing_vip.splneno = false;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Collider" || other == this.coll)
		{
			// Mission 2 counts this landing as waypoint 3; every other mission counts it as
			// waypoint 1.
			if (target_waypoint.missionNr == 2)
			{
				trigger_landing_vip.splneno = true;
				StartCoroutine(Vyloz());
				target_waypoint.waypoint3_reached = true;
				target_waypoint.waypoint_nr = 4;
			}
			else
			{
				trigger_landing_vip.splneno = true;
				StartCoroutine(Vyloz());
				target_waypoint.waypoint1_reached = true;
				target_waypoint.waypoint_nr = 2;
			}
		}
	}

	public virtual IEnumerator Vyloz()
	{
		yield return new WaitForSeconds(2);
		this.audio.Play();
	}
}
