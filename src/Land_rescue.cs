/*
 * Shows a mission banner once mission 5 is marked done, as long as the mission has not failed and
 * the helicopter has not crashed. The show flag keeps Delay from starting twice.
 */
using System;
using System.Collections;
using UnityEngine;


[Serializable]
public class Land_rescue : MonoBehaviour
{
	public bool show;

	public virtual void Awake()
	{
		show = false;
		guiTexture.enabled = false;
	}

	public virtual void Update()
	{
		if (!Mission_failed.missionFailed && Complete_mission_5.splneno == true && !helicopter_script.crashedHelicopter && !show)
		{
			show = true;
			this.StartCoroutine(Delay());
		}
	}

	public virtual IEnumerator Delay()
	{
		yield return new WaitForSeconds(2f);
		audio.Play();
		guiTexture.enabled = true;
		// Because speed is 0.25 divided by duration, a duration of 2 makes the fade last about 8
		// seconds. After that the texture stays enabled for 7 more seconds before it is hidden.
		yield return this.StartCoroutine(Fade(1f, 0f, 2f));
		yield return null;
		yield return new WaitForSeconds(7f);
		guiTexture.enabled = false;
		PlayerPrefs.SetInt("mission_complete", 0);
		yield return null;
	}

	public virtual IEnumerator Fade(float startLevel, float endLevel, float duration)
	{
		float speed = 0.25f / duration;
		float t = 0;
		while (t < 1f)
		{
			Color color = guiTexture.color;
			color.a = Mathf.Lerp(startLevel, endLevel, t);
			guiTexture.color = color;
			yield return null;
			t += Time.deltaTime * speed;
		}
	}
}
