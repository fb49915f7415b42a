/*
 * Emits rotor dust only while the rotor spins and the helicopter is near the ground.
 */
using UnityEngine;

[System.Serializable]
public class Kour_vrtule : MonoBehaviour
{
	
	public ParticleEmitter kour;
	
	public void Awake()
	{
	    kour.emit = false;
	}
	public void Update()
	{ 
		// Below 0.05 rotor velocity emission stops at any height.
		if(helicopter_script.rotor_Velocity >= 0.05f)
		{
		  // Dust rises only within 3 units of the ground.
		  if(Dashboard_Gauges_Script.groundHit.distance <= 3)
		   kour.emit = true;
		  else
		   kour.emit = false;
		}
		else 
		 kour.emit = false;
	}
}
