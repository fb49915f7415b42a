/*
 * Shows a mission-complete banner once the current mission's targets are gone. Update checks the
 * mission 2 or mission 6 conditions, and the show flag lets Delay start only once. Delay plays the
 * sound, fades the texture, hides it later and stores mission_complete as 0.
 */
using System;
using System.Collections;
using UnityEngine;


[Serializable]
public class Land_capture : MonoBehaviour
{
	public bool show;

	public GameObject uaz1;

	public GameObject uaz2;

	public GameObject uaz3;

	public GameObject[] terrorist;

	public virtual void Awake()
	{
		show = false;
		guiTexture.enabled = false;
	}

	public virtual void Update()
	{
		if (target_waypoint.missionNr == 2)
		{
			// Mission 2 counts the three vehicles as gone once all of their renderers are
			// disabled.
			if (!uaz1.renderer.enabled && !uaz2.renderer.enabled && !uaz3.renderer.enabled && !show)
			{
				show = true;
				this.StartCoroutine(Delay());
			}
		}
		else if (target_waypoint.missionNr == 6 && uaz1 == null && uaz2 == null && !terrorist[0].rigidbody && !terrorist[1].rigidbody && !terrorist[2].rigidbody && !terrorist[3].rigidbody && !terrorist[4].rigidbody && !show)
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
		yield return this.StartCoroutine(Fade(1f, 0f, 2f));
		yield return null;
		yield return new WaitForSeconds(7f);
		guiTexture.enabled = false;
		PlayerPrefs.SetInt("mission_complete", 0);
		yield return null;
	}

	public virtual IEnumerator Fade(float startLevel, float endLevel, float duration)
	{
		// With duration 2, speed is 0.125 per second, so t climbs from 0 to 1 and alpha falls from
		// 1 to 0 over about 8 seconds.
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
