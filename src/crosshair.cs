/*
 * Keeps references to a gun emitter and a target point; Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class crosshair : MonoBehaviour {

	public GameObject gun_Emitter_Object;
	public GameObject targetpoint;
	
	public void Update () {
	}
}
