/*
 * Saves the helicopter sound's playback position when the app pauses, and on resume restarts
 * playback and seeks back to that position.
 */
using UnityEngine;

[System.Serializable]
public class SoundScript : MonoBehaviour {
	public AudioSource helicopterSound;
	
	float currentSoundTime;
	
	public virtual void OnApplicationPause ( bool paused  )   {

		if (paused)
			currentSoundTime = helicopterSound.time;
		
		else {
			helicopterSound.Play();
			helicopterSound.time = currentSoundTime;
		}
		
	}

}
