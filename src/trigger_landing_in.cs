/*
 * Loads the seven soldiers into the helicopter at the pickup trigger: they start visible, and on
 * entry they are hidden one by one with a sound each while the mission advances to waypoint 2. Its
 * splneno flag, set on entry, lets trigger_landing drop them in mission 6.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class trigger_landing_in : MonoBehaviour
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
		trigger_landing_in.splneno = false;
		// All seven start visible, the reverse of trigger_landing, which starts them hidden.
		this.soldier1.active = true;
		this.soldier2.active = true;
		this.soldier3.active = true;
		this.soldier4.active = true;
		this.soldier5.active = true;
		this.soldier6.active = true;
		this.soldier7.active = true;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Collider" || other == this.coll)
		{
			// Set at once on entry, not after the last soldier hides, and with no crash check.
			trigger_landing_in.splneno = true;
			StartCoroutine(Vyloz());
			target_waypoint.waypoint1_reached = true;
			target_waypoint.waypoint_nr = 2;
		}
	}

	/// <summary>
	/// The first soldier hides 1 s after entry and the rest every 0.5 s, so soldier7 is gone at 1 +
	/// 6 × 0.5 = 4 s.
	/// </summary>
	public virtual IEnumerator Vyloz()
	{
		yield return new WaitForSeconds(1);
		this.soldier1.active = false;
		this.audio.Play();
		StartCoroutine(Vyloz2());
	}

	public virtual IEnumerator Vyloz2()
	{
		yield return new WaitForSeconds(0.5f);
		this.soldier2.active = false;
		this.audio.Play();
		StartCoroutine(Vyloz3());
	}

	public virtual IEnumerator Vyloz3()
	{
		yield return new WaitForSeconds(0.5f);
		this.audio.Play();
		this.soldier3.active = false;
		StartCoroutine(Vyloz4());
	}

	public virtual IEnumerator Vyloz4()
	{
		yield return new WaitForSeconds(0.5f);
		this.audio.Play();
		this.soldier4.active = false;
		StartCoroutine(Vyloz5());
	}

	public virtual IEnumerator Vyloz5()
	{
		yield return new WaitForSeconds(0.5f);
		this.audio.Play();
		this.soldier5.active = false;
		StartCoroutine(Vyloz6());
	}

	public virtual IEnumerator Vyloz6()
	{
		yield return new WaitForSeconds(0.5f);
		this.audio.Play();
		this.soldier6.active = false;
		StartCoroutine(Vyloz7());
	}

	public virtual IEnumerator Vyloz7()
	{
		yield return new WaitForSeconds(0.5f);
		this.audio.Play();
		this.soldier7.active = false;
	}
}
