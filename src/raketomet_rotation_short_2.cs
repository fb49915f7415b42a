/*
 * Aims a launcher at a fixed inspector target and fires while rocket_radius_short_2 reports the
 * target in range. Its fired flag and its target are static fields of this class alone, kept apart
 * from the other launcher classes. The flag allows one shot per thirty seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class raketomet_rotation_short_2 : MonoBehaviour
{
    public float damp = 1.0f;
    public Transform rocketPrefab;
    public int savedTime;
    [NonSerialized] public static bool fired;

    public Transform target;
    [NonSerialized] public static Transform rocket_target;
    public GameObject[] mytargets;
    public int curtarget;

    static raketomet_rotation_short_2()
    {
        fired = false;
    }

    public virtual void Awake()
    {
        rocket_radius_short_2.inRadius = false;
        helicopter_script.crashedHelicopter = false;
        fired = false;
        // Awake copies the inspector target into the static target field, so the last instance to
        // run Awake sets it for all instances of this class.
        rocket_target = target;
    }

    public virtual void Update()
    {
        if (rocket_radius_short_2.inRadius == true)
        {
            if (rocket_target)
            {
                // The launcher turns to face the target in one step, without smoothing, before
                // each call to Shoot.
                transform.LookAt(rocket_target);
                Shoot();
            }
        }
    }

    public virtual IEnumerator Delay()
    {
        if (fired == true)
        {
            // After thirty seconds this clears both the fire lock and incoming_missile.rocket, so
            // a new shot and a new warning can happen.
            yield return new WaitForSeconds(30);
            fired = false;
            incoming_missile.rocket = false;
        }
        yield return null;
    }

    public virtual void Shoot()
    {
        if (fired == false)
        {
            // Needs a child named spawnPoint_short_2; the rocket copies its position and rotation.
            Instantiate(rocketPrefab, transform.Find("spawnPoint_short_2").transform.position, transform.Find("spawnPoint_short_2").transform.rotation);
            incoming_missile.showNote = true;
            fired = true;
            StartCoroutine(Delay());
        }
    }
}
