using System;
using UnityEngine;

[Serializable]
public class Text_placement : MonoBehaviour
{
	/// <summary>
	/// Runs once at start, so a later resolution change in play does not move the label.
	/// </summary>
	public virtual void Start()
	{
		// Sets world x outright rather than shifting it. Only the exact width and height pairs
		// listed get 5. 1280 wide with any other height, and every unlisted resolution, get 10.
		if (Screen.width == 1280)
		{
			if (Screen.height == 800 || Screen.height == 768)
			{
				int offsetX = 5;
				Vector3 position = ((Component)this).transform.position;
				position.x = offsetX;
				((Component)this).transform.position = position;
			}
			else
			{
				int offsetX = 10;
				Vector3 position = ((Component)this).transform.position;
				position.x = offsetX;
				((Component)this).transform.position = position;
			}
		}
		else if (Screen.width == 1920 && Screen.height == 1200)
		{
			int offsetX = 5;
			Vector3 position = ((Component)this).transform.position;
			position.x = offsetX;
			((Component)this).transform.position = position;
		}
		else if (Screen.width == 1440 && Screen.height == 900)
		{
			int offsetX = 5;
			Vector3 position = ((Component)this).transform.position;
			position.x = offsetX;
			((Component)this).transform.position = position;
		}
		else if (Screen.width == 2560 && Screen.height == 1600)
		{
			int offsetX = 5;
			Vector3 position = ((Component)this).transform.position;
			position.x = offsetX;
			((Component)this).transform.position = position;
		}
		else
		{
			int offsetX = 10;
			Vector3 position = ((Component)this).transform.position;
			position.x = offsetX;
			((Component)this).transform.position = position;
		}
	}
}
