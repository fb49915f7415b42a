/*
 * Each frame, this copies helicopter_script's static zHeli and xHeli into the z and x components
 * of this object's rotation quaternion.
 */
using UnityEngine;

[System.Serializable]
public class NoRotation : MonoBehaviour {

	public virtual void Update 
	() {
		Quaternion rotation = transform.rotation;
		rotation.z = helicopter_script.zHeli;
		transform.rotation = rotation;
		rotation = transform.rotation;
		rotation.x = helicopter_script.xHeli;
		transform.rotation = rotation;
	}
}
