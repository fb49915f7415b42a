/*
 * Shows a map button only in third-person view. Clicking it toggles the shared showMap flag and
 * sets the map note flag.
 */
using System;
using UnityEngine;

[Serializable]
public class Map_Icon : MonoBehaviour
{
	public Texture2D mapIcon;

	public virtual void Awake()
	{
		useGUILayout = false;
		guiTexture.texture = mapIcon;
	}

	public virtual void Start()
	{
		// Only these five widths resize the icon; any other width keeps the inset set on the
		// component.
		if (Screen.width == 2560)
		{
			guiTexture.pixelInset = new Rect(0, 0, 128, 128);
		}
		else if (Screen.width == 1920)
		{
			guiTexture.pixelInset = new Rect(0, 0, 96f, 96f);
		}
		else if (Screen.width == 1280)
		{
			guiTexture.pixelInset = new Rect(0, 0, 64, 64);
		}
		else if (Screen.width == 1440)
		{
			guiTexture.pixelInset = new Rect(0, 0, 64, 64);
		}
		else if (Screen.width == 1024)
		{
			guiTexture.pixelInset = new Rect(0, 0, 64, 64);
		}
	}

	public virtual void Update()
	{
		if (Flir_script.inThird != true)
		{
			guiTexture.enabled = false;
			return;
		}
		guiTexture.enabled = true;
		// Only a press that begins this frame inside the icon toggles the map.
		if (!Input.GetMouseButtonDown(0) || !guiTexture.HitTest(Input.mousePosition))
		{
			return;
		}
		GUI_map_note.showGUI = true;
		if (!Map_script.showMap)
		{
			Map_script.showMap = true;
		}
		else
		{
			Map_script.showMap = false;
		}
	}
}
