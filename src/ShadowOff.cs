/*
 * Shows the shadow object while the ground distance in Dashboard_Gauges_Script is under 20, and
 * hides it at 20 or more.
 */
using UnityEngine;

[System.Serializable]
public class ShadowOff : MonoBehaviour {
	public GameObject shadow;
	
	public virtual void Awake ()   {

		useGUILayout = false;
		
		shadow.active = true;
	}

	
	public virtual void Update ()   {

		if (!(Dashboard_Gauges_Script.groundHit.distance >= 20))
			shadow.active = true;
		
		else
			shadow.active = false;
		
	}

}
