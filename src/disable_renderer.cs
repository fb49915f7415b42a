/*
 * Each frame, deactivates the packa object while Pause_script.pauseValue is true and reactivates
 * it otherwise.
 */
using UnityEngine;

[System.Serializable]
public class disable_renderer : MonoBehaviour {

	public GameObject packa;
	
	public void Update () {
		if(Pause_script.pauseValue == true)
			packa.active = false;
		else
			packa.active = true;
	}
}
