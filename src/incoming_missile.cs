/*
 * Controls a missile-warning GUI texture that shows only while one of three raketomet launchers
 * reports fired and showNote is set. Start hides it, clears the shared flags and puts the inset at
 * 40% of screen height, doubling its size and x on screens wider than 2000 pixels. Delay shows the
 * warning for ten seconds and then clears showNote. When rocket is set, SearchForRocket waits a
 * second and looks up rocket clones by name.
 */
using System.Collections;
using UnityEngine;

public class incoming_missile : MonoBehaviour
{
	public Texture2D incoming_GUI;

	public static bool showNote;

	private GameObject rocket_prefab;

	public static bool rocket;
	private GameObject rocketClone;
	private GameObject rocketCloneBetterAim;
	private GameObject rocketCloneBetterAimShort;

	public void Start()
	{
		guiTexture.enabled = false;
		showNote = false;
		rocket = false;

		if (Screen.width > 2000)
		{
			// pixelInset returns a Rect copy, so each field is doubled on a copy and written back:
			// a width of 64 becomes 128.
			var sirka = guiTexture.pixelInset.width * 2;
			Rect insetWidth = guiTexture.pixelInset;
			insetWidth.width = sirka;
			guiTexture.pixelInset = insetWidth;

			var vyska = guiTexture.pixelInset.height * 2;
			Rect insetHeight = guiTexture.pixelInset;
			insetHeight.height = vyska;
			guiTexture.pixelInset = insetHeight;

			var sirka_prem = guiTexture.pixelInset.x * 2;
			Rect insetX = guiTexture.pixelInset;
			insetX.x = sirka_prem;
			guiTexture.pixelInset = insetX;

			var vyska_prem = Screen.height * 0.4f;
			Rect insetY = guiTexture.pixelInset;
			insetY.y = vyska_prem;
			guiTexture.pixelInset = insetY;
		}
		else
		{
			var vyska_dyl = Screen.height * 0.4f;
			Rect insetY = guiTexture.pixelInset;
			insetY.y = vyska_dyl;
			guiTexture.pixelInset = insetY;
		}

	}

	public void Update()
	{
		// Update sets enabled every frame, so an enable from Delay lasts only while a launcher
		// reports fired and showNote is true.
		if (raketomet_rotation.fired == true || raketomet_rotation_short.fired == true || raketomet_rotation_short_2.fired == true)
		{
			if (showNote == true)
			{
				guiTexture.enabled = true;
			}
			else guiTexture.enabled = false;
		}
		else guiTexture.enabled = false;

	}

	public IEnumerator Delay()
	{
		guiTexture.enabled = true;
		guiTexture.texture = incoming_GUI;
		yield return new WaitForSeconds(10);
		showNote = false;

		guiTexture.enabled = false;
	}

	public IEnumerator SearchForRocket()
	{
		if (rocket == true)
		{
			yield return new WaitForSeconds(1);

			rocketClone = GameObject.Find("rocket(Clone)");
			rocketCloneBetterAim = GameObject.Find("rocket better aim(Clone)");
			rocketCloneBetterAimShort = GameObject.Find("rocket better aim short(Clone)");
		}
	}
}
