/*
 * Starts a particle emitter at load and switches it off after 80 seconds.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class Kour_script : MonoBehaviour
{
	public ParticleEmitter kour;
	
	public void Awake()
	{
	    kour.emit = true;
	}
	public void Update()
	{ 
	// One Delay per frame, so from 80 s on, emission is cleared every frame.
	StartCoroutine(Delay());
	}

    public IEnumerator Delay()
	{
		yield return new WaitForSeconds(80);
		kour.emit = false;
		yield return null;
	}
}
