/*
 * Keeps this marker over Target at its own height, turned to Target's yaw, and visible only in
 * third-person view with the map open.
 */
using UnityEngine;

[System.Serializable]
public class Sipka : MonoBehaviour {
	public Transform Target;
	
	public virtual void Update ()   {

		
		if ((Flir_script.inThird == true) && (Map_script.showMap == true))
			renderer.enabled = true;
		
		else
			renderer.enabled = false;


		// Skipped in FLIR view; the raw quaternion x and z components are cleared before and after
		// Target's yaw is copied.
		if (!Flir_script.inFlir) {
			transform.position = new Vector3(Target.position.x,transform.position.y,Target.position.z);
			Quaternion rotationX = transform.rotation;
			rotationX.x = 0;
			transform.rotation = rotationX;
			float targetYaw = Target.eulerAngles.y;
			Vector3 angles = transform.eulerAngles;
			angles.y = targetYaw;
			transform.eulerAngles = angles;
			Quaternion rotationZ = transform.rotation;
			rotationZ.z = 0;
			transform.rotation = rotationZ;
		}
		
	}

}
