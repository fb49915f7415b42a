/*
 * Orbits the camera around a target at a fixed distance, driven by drag events from
 * FingerGestures. Start takes the current Euler angles as the orbit angles. Each drag changes
 * those angles and calls Apply to place the camera.
 */
using UnityEngine;
using System.Collections;

public partial class Orbit_touch : MonoBehaviour {

	public Transform target;
	public float distance = 10.0f;
	
	public float xSpeed = 250.0f;
	public float ySpeed = 120.0f;
	
	public float yMinLimit = -20;
	public float yMaxLimit = 80;
	
	public float x = 0.0f;
	public float y = 0.0f;
	
	// Use this for initialization
	public void Start () {
		Vector3 angles = transform.eulerAngles;
		x = angles.y;
		y = angles.x;
		
	   // Make the rigid body not change rotation
   		if (rigidbody)
      		rigidbody.freezeRotation = true;
      		
	    Apply ();
	}
	public void Update ()
	{
   		// Removing the handler before adding it keeps a single subscription, even though this runs
   		// every frame.
   		FingerGestures.OnDragMove -= FingerGestures_OnDragMove;
   		FingerGestures.OnDragMove += FingerGestures_OnDragMove;
   	}

	public void Apply ()
	{
            Quaternion rotation = Quaternion.Euler(y, x, 0);
		
			// With both angles at 0 and a distance of 10, the camera sits 10 units behind the
			// target along -z.
			Vector3 position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.position;
			
			transform.rotation = rotation;
			transform.position = position;
	}
	
	/// <summary>
	/// A drag turns the camera around its target; the height angle stays within its limits.
	/// </summary>
	public void FingerGestures_OnDragMove(Vector2 fingerPos, Vector2 delta)
	{
		// A drag of 10 pixels with xSpeed 250 turns the camera by 5 degrees.
		x += delta.x * xSpeed * 0.002f;
		y -= delta.y * ySpeed * 0.002f;
		y = ClampAngle(y, yMinLimit, yMaxLimit);
		Apply ();
	}

	public IEnumerator Delay()
	{
		yield return new WaitForSeconds(0.1f);
	}
	
	/// <summary>
	/// Wraps the angle by only one turn when it is past ±360, then clamps it: 370 becomes 10, which
	/// stays inside -20..80.
	/// </summary>
	public float ClampAngle(float angle, float min, float max)
	{
		if (angle < -360){
			angle += 360;
		}
		if (angle > 360)
		{
			angle -= 360;
		}
		return Mathf.Clamp(angle, min, max);
	}
}
