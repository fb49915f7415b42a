/*
 * Turret that fires bullets from the spawnPoint_3 object. It turns toward the player and shoots
 * while machine_gun_radius_3 reports a target in range and the helicopter is not crashed. Shots
 * come in bursts: Shoot fires at most once per fireRate while the static fired flag is false,
 * Delay sets fired after one second, and FireAgain clears it four seconds later and stops the
 * sound. Because fired is static, all machine_gun_3 instances share one burst state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public partial class machine_gun_3 : MonoBehaviour
{

    public float damp = 3f;
    public  Transform rocketPrefab;
    public  Transform machine_gun_effect;

    public int savedTime;

    static public bool fired = false;

    static public Transform rocket_target;

    public GameObject[] mytargets;
    public int curtarget = 0;

    public float fireRate = 0.1f;
    private float nextFire;
    public GameObject player;
    public GameObject enemy;

    public virtual void Awake()
    {
        mytargets = GameObject.FindGameObjectsWithTag("Player");

        damp = 3;
        fired = false;
    }

    public virtual void Update()
    {
        if (machine_gun_radius_3.inRadius == true && helicopter_script.crashedHelicopter == false)
        {
            damp = 0.3f;
            if (player)
            {
                rocket_target = player.transform;
            }

            if (rocket_target)
            {
                transform.LookAt(player.transform.position);
                Shoot();
            }

        }
    }

    public virtual IEnumerator Delay()
    {
	    yield return new WaitForSeconds(1);
	    fired = true;
        yield return null;
    }

    public virtual IEnumerator FireAgain()
    {
        yield return StartCoroutine(Delay());
	    yield return new WaitForSeconds(4);
        if (fired == true)
        {
            audio.Stop();
            fired = false;
        }
    }
 
    public virtual void Shoot()
    {
        if (fired == false)
        {
            if (Time.time > nextFire)
            {
             
                audio.Play();
                nextFire = Time.time + fireRate;
                // GameObject.Find looks the spawn point up by name on every shot, and the
                // .transform access throws if no object has that name.
                Transform bulletTransform = (Transform)UnityEngine.Object.Instantiate(rocketPrefab, GameObject.Find("spawnPoint_3").transform.position, transform.rotation);
		        bulletTransform.rigidbody.AddForce((transform.forward * 20000));
                UnityEngine.Object.Instantiate(machine_gun_effect, GameObject.Find("spawnPoint_3").transform.position, GameObject.Find("spawnPoint_3").transform.rotation);
            }
        // These coroutines start on every Shoot call while fired is false, not only when a bullet
        // spawns, and the first Delay to finish ends the burst. With fireRate 0.1, a one-second
        // burst holds up to about ten shots.
        StartCoroutine(Delay());
	    StartCoroutine(FireAgain());

        }
    }
}
