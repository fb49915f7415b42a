/*
 * Scrolls a pitch-ladder texture vertically by the object's x rotation, clamped to the window from
 * -50 to 40 degrees, while in the cockpit and not crashed; otherwise it hides it.
 */
using UnityEngine;

public class hud_ladder : MonoBehaviour
{
	public float scrollSpeed = 1;
	public float offset;
	public float rotation;
	public Quaternion stupne;
	public Vector3 rotace;
	public float prevOffset;


	public void Awake()
	{
		helicopter_script.crashedHelicopter = false;
		renderer.enabled = true;
	}

	/// <summary>
	/// Angles below 90 or above 270 are mapped to -180..180 before clamping and back to 0..360
	/// afterwards: 300 becomes -60, clamps to -50 and returns 310.
	/// </summary>
	public float ClampAngle(float angle, float min, float max)
	{
		if (angle < 90 || angle > 270)
		{       // if angle in the critic region...
			if (angle > 180) angle -= 360;  // convert all angles to -180..+180
			if (max > 180) max -= 360;
			if (min > 180) min -= 360;
		}
		angle = Mathf.Clamp(angle, min, max);
		if (angle < 0) angle += 360;  // if angle negative, convert to 0..360
		return angle;
	}

	public void Update()
	{

		// Only the x field of the Quaternion is used, as a plain float store for the angle.
		stupne.x = transform.eulerAngles.x;

		float max = 40;
		float min = -50;

		// Repeats the ClampAngle steps inline with a minimum of -50 and a maximum of 40.
		if (stupne.x < 90 || stupne.x > 270)
		{       // if angle in the critic region...
			if (stupne.x > 180) stupne.x -= 360;  // convert all angles to -180..+180
			if (max > 180) max -= 360;
			if (min > 180) min -= 360;
		}

		stupne.x = Mathf.Clamp(stupne.x, min, max);

		if (stupne.x < 0) stupne.x += 360;  // if angle negative, convert to 0..360

		if (Flir_script.inCockpit == true)
		{
			if (helicopter_script.crashedHelicopter == false)
			{
				renderer.enabled = true;

				if (HUD_color.hudColor == 1) renderer.material.color = Color.green;
				if (HUD_color.hudColor == 2) renderer.material.color = Color.red;
				if (HUD_color.hudColor == 3) renderer.material.color = Color.yellow;
				renderer.material.SetTextureScale("_MainTex", new Vector2(1, 0.2f));

				// With scrollSpeed 1, an angle of 5 gives 5.8; angles up to 0.2 give at most 1 and
				// are replaced, so 0 gives 2.599; the offset is negated when applied.
				offset = (0.8f + (stupne.x * scrollSpeed));

				prevOffset = offset;

				if (offset <= 1) offset = 2.599f + (stupne.x * scrollSpeed);

				renderer.material.SetTextureOffset("_MainTex", new Vector2(0, -offset));
			}
			else renderer.enabled = false;
		}
		else renderer.enabled = false;
	}
}
