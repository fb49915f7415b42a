/*
 * Sets this object's world x once at startup from the exact screen resolution, leaving y and z
 * untouched; only exact matches count, so any unlisted size gets 10.
 */
using System;
using UnityEngine;

[Serializable]
public class Text_placement : MonoBehaviour
{
	public virtual void Start()
	{
		if (Screen.width == 1280)
		{
			if (Screen.height == 800 || Screen.height == 768)
			{
				// The position is copied, changed and written back because Vector3 is a struct and
				// transform.position returns a copy.
				Vector3 position = transform.position;
				position.x = 5;
				transform.position = position;
			}
			else
			{
				Vector3 position = transform.position;
				position.x = 10;
				transform.position = position;
			}
		}
		else if (Screen.width == 1920 && Screen.height == 1200)
		{
			Vector3 position = transform.position;
			position.x = 5;
			transform.position = position;
		}
		else if (Screen.width == 1440 && Screen.height == 900)
		{
			Vector3 position = transform.position;
			position.x = 5;
			transform.position = position;
		}
		else if (Screen.width == 2560 && Screen.height == 1600)
		{
			Vector3 position = transform.position;
			position.x = 5;
			transform.position = position;
		}
		else
		{
			Vector3 position = transform.position;
			position.x = 10;
			transform.position = position;
		}
	}
}
