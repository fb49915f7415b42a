/*
 * Owns the static showMap flag that the other map scripts set. The map camera is turned on only
 * while showMap is set, the game is not paused and the view is third-person.
 */
using System;
using UnityEngine;

[Serializable]
public class Map_script : MonoBehaviour
{
	public GameObject camera_map;

	public GameObject camera_map_MFD;

	[NonSerialized]
	public static bool showMap;

	public virtual void Awake()
	{
		// The scene must contain minimap, because it is used without a null check; minimapMFD is
		// checked for null before use.
		camera_map = GameObject.Find("minimap");
		camera_map_MFD = GameObject.Find("minimapMFD");
		camera_map.active = false;
		showMap = false;
	}

	public virtual void Update()
	{
		if (camera_map_MFD != null)
		{
			if (!Flir_script.inThird)
			{
				camera_map_MFD.active = true;
			}
			else
			{
				camera_map_MFD.active = true;
			}
		}
		if (showMap == true && !Pause_script.pauseValue && Flir_script.inThird == true)
		{
			camera_map.active = true;
		}
		else
		{
			camera_map.active = false;
		}
	}
}
