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
		if(helicopter_script.rotor_Velocity >= 0.05f)
		{
		  // Climbing above 3 units does not stop emission; only a rotor speed below 0.05 does.
		  if(Dashboard_Gauges_Script.groundHit.distance <= 3)
		   kour.emit = true;
		}
		else 
		 kour.emit = false;
	}
}
