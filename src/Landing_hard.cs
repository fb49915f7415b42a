/*
 * Grades helicopter landings as achievements and plays impact sounds. Update arms takeoff_done
 * once the ground is more than 10 units below, and clears touched above 1. OnCollisionEnter picks
 * a sound by impact speed, then grades the first touchdown after takeoff by its vertical speed
 * through Landing, LandingHard or LandingPerfect. Earned grades are kept in PlayerPrefs and
 * reloaded in Awake, so each one plays its sound once.
 */
using System;
using U3DXT.iOS.GameKit;
using UnityEngine;

[Serializable]
public class Landing_hard : MonoBehaviour
{
	public AudioSource sound_Land_Hard;

	public AudioSource sound_Land_Hard_Gear;

	public GameKitXT csScript;

	public bool landing;

	public bool landing_hard;

	public bool landing_perfect;

	public bool takeoff_done;

	public bool touched;

	public GameObject achievement_audio;

	public virtual void Awake()
	{
		takeoff_done = false;
		touched = true;
		achievement_audio = GameObject.Find("_Achievements");
		// Any nonzero stored value counts as earned, and a missing key reads as 0.
		if (PlayerPrefs.GetInt("landing") == 0)
		{
			landing = false;
		}
		else
		{
			landing = true;
		}
		if (PlayerPrefs.GetInt("landing_hard") == 0)
		{
			landing_hard = false;
		}
		else
		{
			landing_hard = true;
		}
		if (PlayerPrefs.GetInt("landing_perfect") == 0)
		{
			landing_perfect = false;
		}
		else
		{
			landing_perfect = true;
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		// Above 4 the gear sound plays while the gear holds; between 1 and 4 the plain thud.
		if (collision.relativeVelocity.magnitude > 4)
		{
			if (!helicopter_script.gearDestroyed)
			{
				sound_Land_Hard_Gear.Play();
			}
			else
			{
				sound_Land_Hard.Play();
			}
		}
		else if (collision.relativeVelocity.magnitude > 1)
		{
			sound_Land_Hard.Play();
		}
		// Impacts faster than 20 stop here, so they get a sound but no grade.
		if (!(collision.relativeVelocity.magnitude <= 20))
		{
			return;
		}
		// Vertical speed picks the grade. For example, y 9 gives Landing, y 5 gives LandingHard
		// and y 2 gives LandingPerfect; y at or below 1 grades nothing.
		if (collision.relativeVelocity.y > 8)
		{
			// No grading happens while fuelPercent is 99 or more.
			if (!(Dashboard_Gauges_Script.fuelPercent >= 99))
			{
				touched = true;
				if (takeoff_done == true && touched == true && !helicopter_script.crashedHelicopter)
				{
					Landing();
					// Clearing takeoff_done allows only one grade per flight, until Update rearms
					// it after a climb past 10 units.
					takeoff_done = false;
				}
			}
		}
		else if (collision.relativeVelocity.y > 3)
		{
			if (!(Dashboard_Gauges_Script.fuelPercent >= 99))
			{
				touched = true;
				if (takeoff_done == true && touched == true && !helicopter_script.crashedHelicopter)
				{
					LandingHard();
					takeoff_done = false;
				}
			}
		}
		else if (collision.relativeVelocity.y > 1 && !(Dashboard_Gauges_Script.fuelPercent >= 99))
		{
			touched = true;
			if (takeoff_done == true && touched == true && !helicopter_script.crashedHelicopter)
			{
				LandingPerfect();
				takeoff_done = false;
			}
		}
	}

	// Each grade is earned once: its flag and key are set and the achievement sound plays.
	public virtual void Landing()
	{
		if (!landing)
		{
			landing = true;
			PlayerPrefs.SetInt("landing", 1);
			achievement_audio.audio.Play();
		}
	}

	public virtual void LandingHard()
	{
		if (!landing_hard)
		{
			landing_hard = true;
			PlayerPrefs.SetInt("landing_hard", 1);
			achievement_audio.audio.Play();
		}
	}

	public virtual void LandingPerfect()
	{
		if (!landing_perfect)
		{
			landing_perfect = true;
			PlayerPrefs.SetInt("landing_perfect", 1);
			achievement_audio.audio.Play();
		}
	}

	public virtual void Update()
	{
		if (Dashboard_Gauges_Script.groundHit.distance > 10)
		{
			takeoff_done = true;
		}
		if (Dashboard_Gauges_Script.groundHit.distance > 1)
		{
			touched = false;
		}
	}
}
