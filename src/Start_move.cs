/*
 * Three seconds after Start, sends StartMove to this GameObject's components; by default Unity
 * logs an error if none handles it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Start_move : MonoBehaviour {
	
	public virtual void Start ()   {

		StartCoroutine(Delay());
	}

	
	public virtual IEnumerator Delay ()   {
		yield return new WaitForSeconds(3);
		gameObject.SendMessage("StartMove");
		yield return null;
	}

}
