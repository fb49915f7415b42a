/*
 * Shows a tutorial hint texture after the accelerometer hint is gone, then hides it and raises
 * tilt_note_gone for the next hint. It appears 2 seconds after accel_note_gone turns true and
 * hides 7 seconds after showing; outside the tutorial it stays hidden.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class tilt_note : MonoBehaviour
{
	public Texture2D ady;

	public bool tilt_note_show;

	[NonSerialized]
	public static bool tilt_note_gone;

	public virtual void Awake()
	{
		this.guiTexture.enabled = false;
		this.tilt_note_show = false;
		tilt_note.tilt_note_gone = false;
	}

	public virtual void Update()
	{

		if (Tutorial.tutorialOn == true)
		{
			if (accelerometer_note.accel_note_gone == true)
			{
				StartCoroutine(Delay());

				if (this.tilt_note_show == true)
				{
					StartCoroutine(TiltNoteTurnOff());
				}
			}
		}
		else
		{
			this.guiTexture.enabled = false;
		}
	}

	public virtual IEnumerator Delay()
	{
		if (!this.tilt_note_show)
		{
			yield return new WaitForSeconds(2);
			this.guiTexture.enabled = true;
			this.guiTexture.texture = this.ady;
			yield return null;
			this.tilt_note_show = true;
		}
	}

	public virtual IEnumerator TiltNoteTurnOff()
	{
		yield return new WaitForSeconds(7);
		this.guiTexture.enabled = false;
		yield return null;
		// Set one frame after hiding; tilt_note_side waits on this flag before starting its own
		// delay.
		tilt_note.tilt_note_gone = true;
	}
}
