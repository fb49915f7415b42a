/*
 * Plays clip2 and then clip1 once each, after long pauses, and mutes the source every frame while
 * Flir_script.inThird is set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class chatter_1 : MonoBehaviour {

	[System.NonSerialized]
	public static bool play_audio2;
	public AudioClip clip1;
	public AudioClip clip2;

	public IEnumerator Start() {
		// For example, a 20 s clip1 means clip2 starts 200 s after Start; the sequence ends after
		// clip1 replays and does not loop.
		yield return new WaitForSeconds(clip1.length + 180);
		audio.clip = clip2;
		audio.Play();
		yield return null;
		yield return new WaitForSeconds(clip2.length + 360);
		audio.clip = clip1;
		audio.Play();
		yield return null;
	}

	public void Update() {
		if(Flir_script.inThird == true)
			audio.volume = 0;
		else
			audio.volume = 0.252f;
	}
}
