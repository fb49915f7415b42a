/*
 * Each frame after Update, moves this object over Target in x and z while keeping its own height.
 */
using UnityEngine;

[System.Serializable]
public class Sipka_camera_follow : MonoBehaviour {
	public Transform Target;
	
	public virtual void LateUpdate ()   {

		transform.position = new Vector3(Target.position.x,transform.position.y,Target.position.z);
	}

}
