/*
 * Shows a tutorial hint 1.5 seconds after Hover.hoverIsOn turns true, hides it 4 seconds after
 * showing, then raises views_note_gone. Both flags are static and cleared on Awake; outside the
 * tutorial the texture stays hidden.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class views_note : MonoBehaviour
{
	public Texture2D afl;

	[NonSerialized]
	public static bool views_note_on;

	[NonSerialized]
	public static bool views_note_gone;

	public virtual void Awake()
	{
		this.guiTexture.enabled = false;
		views_note.views_note_on = false;
		views_note.views_note_gone = false;
	}

	public virtual void Update()
	{

		if (Tutorial.tutorialOn == true)
		{
			if (Hover.hoverIsOn == true)
			{
				StartCoroutine(Delay());

				if (views_note.views_note_on == true)
				{
					StartCoroutine(TurnNoteOff());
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
		if (!views_note.views_note_on)
		{
			yield return new WaitForSeconds(1.5f);
			this.guiTexture.enabled = true;
			this.guiTexture.texture = this.afl;
			// Set before the trailing frame wait; Update starts TurnNoteOff as soon as it reads
			// this flag.
			views_note.views_note_on = true;
			yield return null;
		}
	}

	public virtual IEnumerator TurnNoteOff()
	{
		yield return new WaitForSeconds(4);
		this.guiTexture.enabled = false;
		yield return null;
		views_note.views_note_gone = true;
	}
}
