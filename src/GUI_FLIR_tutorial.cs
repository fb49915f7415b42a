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

	/// <summary>
	/// Size doubles above 2000 px wide; at 1136 wide the factor is 1, so only the position moves.
	/// </summary>
	public virtual void Start()
	{
		float width = guiTexture.pixelInset.width;
		float height = guiTexture.pixelInset.height;
		if (Screen.width > 2000)
		{
			float num = width * 2.0f;
			Rect pixelInset = guiTexture.pixelInset;
			pixelInset.width = num;
			guiTexture.pixelInset = pixelInset;
			float num2 = height * 2.0f;
			Rect pixelInset2 = guiTexture.pixelInset;
			pixelInset2.height = num2;
			guiTexture.pixelInset = pixelInset2;
		}
		if (Screen.width == 1136)
		{
			float num3 = width * 1.0f;
			Rect pixelInset3 = guiTexture.pixelInset;
			pixelInset3.width = num3;
			guiTexture.pixelInset = pixelInset3;
			float num4 = height * 1.0f;
			Rect pixelInset4 = guiTexture.pixelInset;
			pixelInset4.height = num4;
			guiTexture.pixelInset = pixelInset4;
			float num5 = 0.15f;
			Vector3 position = transform.position;
			position.x = num5;
			transform.position = position;
			float num6 = 0.05f;
			Vector3 position2 = transform.position;
			position2.y = num6;
			transform.position = position2;
		}
		guiTexture.texture = tex;
		// Starts transparent so nothing shows before the refuel note is gone.
		float num7 = 0;
		Color color = guiTexture.color;
		color.a = num7;
		guiTexture.color = color;
	}

	/// <summary>
	/// Static flags outlive scene loads, so they are cleared before any Update reads them.
	/// </summary>
	public virtual void Awake()
	{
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
		// show stops this firing twice; camera switching stays paused until Wait ends.
		if (NOTE_refuel.refuel_gone == true && !show)
		{
			StartCoroutine_Auto(Fade(0, 1f, 2f));
			pause_camera_switch = true;
			show = true;
		}
		if (show == true && !delayed)
		{
			if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
			{
				StartCoroutine_Auto(Wait());
			}
			StartCoroutine_Auto(Delay());
		}
		if (delayed == true)
		{
			flir_gone = true;
			StartCoroutine_Auto(Fade(1f, 0, 2f));
			StartCoroutine_Auto(Wait());
		}
	}

	public virtual IEnumerator Fade(float startLevel, float endLevel, float duration)
	{
		// With duration 2, t rises by deltaTime/2 per frame, reaching 1 after about 2 s.
		float speed = 1f / duration;
		float t = 0;
		while (t < 1f)
		{
			float lhs = Mathf.Lerp(startLevel, endLevel, t);
			Color color = guiTexture.color;
			color.a = lhs;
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
		// Fade-out finishes before camera switching resumes and the note is destroyed.
		yield return StartCoroutine_Auto(Fade(1f, 0, 2f));
		pause_camera_switch = false;
		UnityEngine.Object.Destroy(gameObject);
	}
}
