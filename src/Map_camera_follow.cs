/*
 * Keeps the map camera above the target at the camera's own height, turning with the target's yaw
 * every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Map_camera_follow : MonoBehaviour
{
	public Transform Target;

	public virtual void Start()
	{
		Vector3 angles = transform.eulerAngles;
		// Start copies the yaw into the z angle, while Update copies it into the y angle.
		angles.z = Target.eulerAngles.y;
		transform.eulerAngles = angles;
	}

	public virtual void Update()
	{
		transform.position = new Vector3(Target.position.x, transform.position.y, Target.position.z);
		Vector3 angles = transform.eulerAngles;
		angles.y = Target.eulerAngles.y;
		transform.eulerAngles = angles;
	}
}
