/*
 * During the tutorial, once the waypoint note is gone, shows the map note 3 seconds later. The
 * note is hidden again 7 seconds after it shows, and then the static map_note_gone is set.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Map_note : MonoBehaviour
{
	public Texture2D map_note;

	public bool map_note_show;

	[NonSerialized]
	public static bool map_note_gone;

	public virtual void Awake()
	{
		guiTexture.enabled = false;
		map_note_show = false;
		map_note_gone = false;
	}

	public virtual void Update()
	{
		if (Tutorial.tutorialOn != true)
		{
			guiTexture.enabled = false;
			return;
		}
		if (waypoint_note.waypoint_note_gone != true)
		{
			return;
		}
		this.StartCoroutine(Delay());
		if (map_note_show == true)
		{
			this.StartCoroutine(mapNoteTurnOff());
		}
	}

	public virtual IEnumerator Delay()
	{
		// Once map_note_show is set, later calls from Update end here without waiting again.
		if (map_note_show)
		{
			yield break;
		}
		yield return new WaitForSeconds(3f);
		guiTexture.enabled = true;
		guiTexture.texture = map_note;
		yield return null;
		map_note_show = true;
	}

	public virtual IEnumerator mapNoteTurnOff()
	{
		yield return new WaitForSeconds(7f);
		guiTexture.enabled = false;
		yield return null;
		map_note_gone = true;
	}
}
