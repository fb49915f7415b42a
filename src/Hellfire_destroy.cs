/*
 * Shows or hides one missile mesh using shared counters. It shows on refuel at helfire_number 8
 * and hides once a shot leaves 7. At 0 it hides and clears the refill flag.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Hellfire_destroy : MonoBehaviour
{
	/// <summary>
	/// Static and read by every Hellfire_destroy script; this class's Awake is the only place shown
	/// that sets it true at load.
	/// </summary>
	[System.NonSerialized]
	public static bool all_hellfires_refill;

    public void Awake()
	{
		all_hellfires_refill = true ;
	}
	
    public void Update()
	{		
		// A new Check starts each frame, so runs overlap and each reads the counters 0.25 s after
		// its frame.
		StartCoroutine(Check());
	}

    public IEnumerator Check()
	{
		yield return new WaitForSeconds(0.25f);
		if(Fuel.refuel == true && Create_missile.helfire_number == 8)
		{
		   renderer.enabled = true;
		   all_hellfires_refill = true;
		}
		if(all_hellfires_refill == true && Create_missile.justFired == true && Create_missile.helfire_number == 7)
		{
		    renderer.enabled = false ;
		}
		if(Create_missile.helfire_number == 0)
		{
		   all_hellfires_refill = false;
		   renderer.enabled = false;
		}		   
		yield return null;
	}
}
