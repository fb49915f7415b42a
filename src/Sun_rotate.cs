/*
 * Each frame, writes the negated raw y quaternion component of player_Helicopter into this
 * rotation and leaves x, z and w as they are.
 */
using UnityEngine;

[System.Serializable]
public class Sun_rotate : MonoBehaviour {
	public GameObject player_helicopter;
	
	public virtual void Start ()   {

		player_helicopter = GameObject.Find("player_Helicopter");
	}

	
	public virtual void Update ()   {

		float inverseY = -player_helicopter.transform.rotation.y;
		Quaternion rotation = transform.rotation;
		rotation.y = inverseY;
		transform.rotation = rotation;
	}

}
