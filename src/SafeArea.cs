/*
 * Sets the static inSafeArea flag while an object named "Collider" stays inside this trigger, and
 * clears it on exit and in Awake.
 */
using UnityEngine;

[System.Serializable]
public class SafeArea : MonoBehaviour {
	static public bool inSafeArea;
	
	public virtual void Awake ()   {

		inSafeArea = false;
	}

	
	public virtual void OnTriggerStay ( Collider other  )   {

		if (((other.gameObject).name == "Collider"))
			inSafeArea = true;
		
	}

	
	public virtual void OnTriggerExit ( Collider other  )   {

		if (((other.gameObject).name == "Collider"))
			inSafeArea = false;
		
	}

}
