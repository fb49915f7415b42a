/*
 * Turns a launcher toward the nearest Player-tagged object and fires a rocket while rocket_radius
 * reports a target in range. Update picks the target, turns toward it and calls Shoot, and Shoot,
 * Delay and the static fired flag allow one shot per thirty seconds. The flag is shared by every
 * instance of this class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class raketomet_rotation : MonoBehaviour
{
    public float damp = 1.0f;
    public Transform rocketPrefab;
    public int savedTime;
    /// <summary>
    /// Static and shared by all launchers of this class, so one shot blocks every launcher of this
    /// type until Delay clears it.
    /// </summary>
    [NonSerialized] public static bool fired;

    /// <summary>
    /// Public static so other scripts can read the current target; it is null while nothing is
    /// chosen.
    /// </summary>
    [NonSerialized] public static Transform rocket_target;
    public GameObject[] mytargets;
    public int curtarget;

    static raketomet_rotation()
    {
        fired = false;
    }

    public virtual void Awake()
    {
        mytargets = GameObject.FindGameObjectsWithTag("Player");
        // Resets static flags owned by other scripts, so a newly loaded scene does not keep values
        // from before.
        rocket_radius.inRadius = false;
        rocket_radius_short.inRadius = false;
        helicopter_script.crashedHelicopter = false;
        fired = false;
    }

    public virtual void Update()
    {
        Quaternion rotation;
        GameObject closest = null;
        if (rocket_radius.inRadius == true)
        {
            // While the helicopter has crashed, closest stays null, so rocket_target is cleared
            // and the launcher neither turns nor fires.
            if (!helicopter_script.crashedHelicopter)
            {
                mytargets = GameObject.FindGameObjectsWithTag("Player");
                if (mytargets.Length > 0)
                {
                    closest = mytargets[0];
                    float closestDistance = Vector3.Distance(transform.position, mytargets[0].transform.position);
                    for (int i = 0; i < mytargets.Length; i++)
                    {
                        float distance = Vector3.Distance(transform.position, mytargets[i].transform.position);
                        // Only a strictly smaller distance replaces the best, so on a tie the
                        // earlier object in the array is kept.
                        if (!(distance >= closestDistance))
                        {
                            closest = mytargets[i];
                            closestDistance = distance;
                        }
                    }
                }
            }
            rocket_target = closest != null ? closest.transform : null;
            if (rocket_target)
            {
                rotation = Quaternion.LookRotation(rocket_target.position - transform.position);
                // Slerp moves only part of the way each frame: at 60 fps with damp 1 the factor is
                // about 0.017. The launcher therefore turns smoothly and does not snap.
                transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damp);
                // Shoot is called every frame, even before the launcher faces the target; the
                // fired flag limits how often it actually fires.
                Shoot();
            }
        }
    }

    public virtual IEnumerator Delay()
    {
        if (fired == true)
        {
            // After thirty seconds both the fire lock and the incoming missile state are cleared.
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
            // Needs a child named spawnPoint, which sets both the position and the rotation of the
            // new rocket.
            Instantiate(rocketPrefab, transform.Find("spawnPoint").transform.position, transform.Find("spawnPoint").transform.rotation);
            incoming_missile.showNote = true;
            fired = true;
            StartCoroutine(Delay());
        }
    }
}
