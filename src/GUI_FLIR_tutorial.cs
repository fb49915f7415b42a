/*
 * Shows a tutorial overlay after the refuel note is dismissed, fading it in and later out. Awake
 * resets the static flags of the note chain. Start sizes the texture and makes it transparent.
 * Update drives the sequence: once NOTE_refuel.refuel_gone is true it fades in and sets
 * pause_camera_switch. A tap on the overlay, or 20 seconds, leads to a fade-out, after which Wait
 * clears pause_camera_switch and destroys the object.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GUI_FLIR_tutorial : MonoBehaviour
{
	[NonSerialized]
	public static bool flir_gone;

	[NonSerialized]
	public static bool pause_camera_switch;

	public Texture2D tex;

	private bool show;

	private bool delayed;

	public virtual void Start()
	{
		// The original size is read once so the scaling uses the starting values; for example,
		// 150x60 becomes 300x120 on screens wider than 2000.
		float width = guiTexture.pixelInset.width;
		float height = guiTexture.pixelInset.height;
		if (Screen.width > 2000)
		{
			Rect insetWidth = guiTexture.pixelInset;
			insetWidth.width = width * 2.0f;
			guiTexture.pixelInset = insetWidth;
			Rect insetHeight = guiTexture.pixelInset;
			insetHeight.height = height * 2.0f;
			guiTexture.pixelInset = insetHeight;
		}
		if (Screen.width == 1136)
		{
			Rect insetWidth = guiTexture.pixelInset;
			insetWidth.width = width * 1.0f;
			guiTexture.pixelInset = insetWidth;
			Rect insetHeight = guiTexture.pixelInset;
			insetHeight.height = height * 1.0f;
			guiTexture.pixelInset = insetHeight;
			// A GUITexture's transform position is in viewport units, so 0.15 and 0.05 place it
			// near the lower-left corner.
			Vector3 xPosition = transform.position;
			xPosition.x = 0.15f;
			transform.position = xPosition;
			Vector3 yPosition = transform.position;
			yPosition.y = 0.05f;
			transform.position = yPosition;
		}
		guiTexture.texture = tex;
		Color color = guiTexture.color;
		color.a = 0;
		guiTexture.color = color;
	}

	public virtual void Awake()
	{
		// Static fields keep their values across scene loads, so they are reset here.
		NOTE_hover.hover_gone = false;
		NOTE_pedals.pedals_gone = false;
		NOTE_control.controls_gone = false;
		NOTE_views.views_gone = false;
		flir_gone = false;
		pause_camera_switch = false;
		delayed = false;
		show = false;
	}

	public virtual void Update()
	{
		// show latches, so the fade-in starts only once.
		if (NOTE_refuel.refuel_gone == true && !show)
		{
			StartCoroutine(Fade(0, 1f, 2f));
			pause_camera_switch = true;
			show = true;
		}
		if (show == true && !delayed)
		{
			if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
			{
				StartCoroutine(Wait());
			}
			StartCoroutine(Delay());
		}
		if (delayed == true)
		{
			flir_gone = true;
			StartCoroutine(Fade(1f, 0, 2f));
			StartCoroutine(Wait());
		}
	}

	public virtual IEnumerator Fade(float startLevel, float endLevel, float duration)
	{
		// With a duration of 2, speed is 0.5, so after one second t is 0.5 and alpha is halfway.
		float speed = 1f / duration;
		float t = 0;
		while (t < 1f)
		{
			float alpha = Mathf.Lerp(startLevel, endLevel, t);
			Color color = guiTexture.color;
			color.a = alpha;
			guiTexture.color = color;
			yield return null;
			t += Time.deltaTime * speed;
		}
	}

	public virtual IEnumerator Delay()
	{
		yield return new WaitForSeconds(20f);
		delayed = true;
		yield return null;
	}

	public virtual IEnumerator Wait()
	{
		// Yielding the nested coroutine waits for the fade to finish before the flag is cleared
		// and the object is destroyed.
		yield return StartCoroutine(Fade(1f, 0, 2f));
		pause_camera_switch = false;
		UnityEngine.Object.Destroy(gameObject);
	}
}
