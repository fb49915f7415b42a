/*
 * Shows this missile mesh when a refuel leaves helfire_number at 16 and hides it after the shot
 * that leaves 2. At 0 the mesh hides and the shared refill flag clears.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Hellfire_destroy_13 : MonoBehaviour
{
    public void Update()
	{
		StartCoroutine(Check());
		
	}

    public IEnumerator Check()
	{
		// Each frame's Update launches a separate Check, so overlapping runs act 0.25 s apart from
		// their frames.
		yield return new WaitForSeconds(0.25f);
		if(Fuel.refuel == true && Create_missile.helfire_number == 16)
		{
		   renderer.enabled = true;
		   Hellfire_destroy.all_hellfires_refill = true;
		}
		if(Hellfire_destroy.all_hellfires_refill == true && Create_missile.justFired == true && Create_missile.helfire_number == 2)
		{
		    renderer.enabled = false;
		}
		if(Create_missile.helfire_number == 0)
		{
		   Hellfire_destroy.all_hellfires_refill = false;
		   renderer.enabled = false;
		}		   
		yield return null;
	}
}
