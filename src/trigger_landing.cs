/*
 * Unloads seven soldiers when the helicopter enters this landing trigger, making them appear one
 * by one with a sound each and advancing the mission to waypoint 4. In mission 6 the drop happens
 * only if trigger_landing_in.splneno shows the soldiers were picked up earlier, and the waypoint
 * advances only when the last soldier appears; in other missions it advances on entry. A crashed
 * helicopter drops nobody.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class trigger_landing : MonoBehaviour
{
	public Collider coll;

	[NonSerialized]
	public static bool splneno;

	public GameObject soldier1;

	public GameObject soldier2;

	public GameObject soldier3;

	public GameObject soldier4;

	public GameObject soldier5;

	public GameObject soldier6;

	public GameObject soldier7;

	public virtual void Start()
	{
		trigger_landing.splneno = false;
		this.soldier1.active = false;
		this.soldier2.active = false;
		this.soldier3.active = false;
		this.soldier4.active = false;
		this.soldier5.active = false;
		this.soldier6.active = false;
		this.soldier7.active = false;
	}

	public virtual void OnTriggerEnter(Collider other)
	{

		if (other.gameObject.name == "Collider" || other == this.coll)
		{
			// Mission 6 leaves splneno and the waypoint to Vyloz7, so they change only after all
			// seven soldiers are out.
			if (target_waypoint.missionNr == 6)
			{
				if (!helicopter_script.crashedHelicopter && trigger_landing_in.splneno == true)
				{
					StartCoroutine(Vyloz());
				}
			}
			else if (!helicopter_script.crashedHelicopter)
			{
				trigger_landing.splneno = true;
				StartCoroutine(Vyloz());
				target_waypoint.waypoint3_reached = true;
				target_waypoint.waypoint_nr = 4;
			}
		}
	}

	/// <summary>
	/// Starts a chain of seven coroutines, each waiting, showing one soldier and playing the clip
	/// before starting the next: soldier1 at 2 s, then one per second, so soldier7 appears 8 s
	/// after entry.
	/// </summary>
	public virtual IEnumerator Vyloz()
	{
		yield return new WaitForSeconds(2);
		this.soldier1.active = true;
		this.audio.Play();
		StartCoroutine(Vyloz2());
	}

	public virtual IEnumerator Vyloz2()
	{
		yield return new WaitForSeconds(1);
		this.soldier2.active = true;
		this.audio.Play();
		StartCoroutine(Vyloz3());
	}

	public virtual IEnumerator Vyloz3()
	{
		yield return new WaitForSeconds(1);
		this.audio.Play();
		this.soldier3.active = true;
		StartCoroutine(Vyloz4());
	}

	public virtual IEnumerator Vyloz4()
	{
		yield return new WaitForSeconds(1);
		this.audio.Play();
		this.soldier4.active = true;
		StartCoroutine(Vyloz5());
	}

	public virtual IEnumerator Vyloz5()
	{
		yield return new WaitForSeconds(1);
		this.audio.Play();
		this.soldier5.active = true;
		StartCoroutine(Vyloz6());
	}

	public virtual IEnumerator Vyloz6()
	{
		yield return new WaitForSeconds(1);
		this.audio.Play();
		this.soldier6.active = true;
		StartCoroutine(Vyloz7());
	}

	public virtual IEnumerator Vyloz7()
	{
		yield return new WaitForSeconds(1);
		this.audio.Play();
		this.soldier7.active = true;
		target_waypoint.waypoint3_reached = true;
		target_waypoint.waypoint_nr = 4;
		trigger_landing.splneno = true;
	}
}
