/*
 * Starts this object's audio once audio1's clip length has passed after Start, so it follows that
 * clip.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class chatter_2 : MonoBehaviour {

	public AudioSource audio1;

	public IEnumerator Start() {
		yield return new WaitForSeconds(audio1.clip.length);

		audio.Play();
	}
}
