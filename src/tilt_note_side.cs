/*
 * Shows the second tilt hint after tilt_note has hidden its own, so the hints run as a chain:
 * accelerometer, tilt, then this one. It appears 3 seconds after tilt_note_gone turns true, hides
 * 7 seconds after showing, then raises tilt_side_note_gone.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class tilt_note_side : MonoBehaviour
{
	public Texture2D tilt_side_note;

	public bool tilt_side_note_show;

	[NonSerialized]
	public static bool tilt_side_note_gone;

	public virtual void Awake()
	{
		this.guiTexture.enabled = false;
		this.tilt_side_note_show = false;
		tilt_note_side.tilt_side_note_gone = false;
	}

	public virtual void Update()
	{

		if (Tutorial.tutorialOn == true)
		{
			if (tilt_note.tilt_note_gone == true)
			{
				StartCoroutine(Delay());

				if (this.tilt_side_note_show == true)
				{
					StartCoroutine(TiltSideNoteTurnOff());
				}
			}
		}
		else
		{
			// Hidden every frame while the tutorial is off, however far the hint chain has run.
			this.guiTexture.enabled = false;
		}
	}

	public virtual IEnumerator Delay()
	{
		if (!this.tilt_side_note_show)
		{
			yield return new WaitForSeconds(3);
			this.guiTexture.enabled = true;
			this.guiTexture.texture = this.tilt_side_note;
			yield return null;
			this.tilt_side_note_show = true;
		}
	}

	public virtual IEnumerator TiltSideNoteTurnOff()
	{
		yield return new WaitForSeconds(7);
		this.guiTexture.enabled = false;
		yield return null;
		tilt_note_side.tilt_side_note_gone = true;
	}
}
