/*
 * Toggles the shared show_help flag when the GUI texture is clicked. The flag starts true only on
 * first launch, which is tracked by a PlayerPrefs key, and the inset is doubled on screens wider
 * than 2000 pixels.
 */
using UnityEngine;

public class help_button : MonoBehaviour
{
	public static bool show_help;
	public Texture2D Icon;

	public void Start()
	{
		var sirka = guiTexture.pixelInset.width;
		var vyska = guiTexture.pixelInset.height;

		if (Screen.width > 2000)
		{
			//calculate
			var sirka_res = sirka * 2;
			// pixelInset returns a Rect copy, so each change is made on a local copy and written
			// back.
			Rect insetWidth = guiTexture.pixelInset;
			insetWidth.width = sirka_res;
			guiTexture.pixelInset = insetWidth;

			var vyska_res = vyska * 2;
			Rect insetHeight = guiTexture.pixelInset;
			insetHeight.height = vyska_res;
			guiTexture.pixelInset = insetHeight;
		}
		guiTexture.texture = Icon;

	}

	public void Awake()
	{
		// An unset key reads as 0, so the first run shows help and then stores 1.
		if (PlayerPrefs.GetInt("first_launch") == 0)
		{
			show_help = true;
			PlayerPrefs.SetInt("first_launch", 1);
		}
		else show_help = false;
	}

	public void Update()
	{
		if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
		{
			show_help = !show_help;
		}
	}
}
