/*
 * Scrolls a compass strip texture by the object's heading while in the cockpit and not crashed,
 * colored by HUD_color.hudColor; otherwise it hides the renderer.
 */
using UnityEngine;

public class hud_compass : MonoBehaviour
{
	public float scrollSpeed = 0.003f;
	public float offset;
	public Vector3 rotation;
	public float prevOffset;
	public float stupne;
	public Camera cockpitCam;
	public float camAngle;

	public void Awake()
	{
		// Clears the shared crash flag on load, so the strip is visible at the start of a new
		// flight.
		helicopter_script.crashedHelicopter = false;
		renderer.enabled = true;
	}


	public void Update()
	{

		stupne = transform.eulerAngles.y;

		if (Flir_script.inCockpit == true)
		{
			if (helicopter_script.crashedHelicopter == false)
			{
				renderer.enabled = true;

				if (HUD_color.hudColor == 1) renderer.material.color = Color.green;
				if (HUD_color.hudColor == 2) renderer.material.color = Color.red;
				if (HUD_color.hudColor == 3) renderer.material.color = Color.yellow;
				renderer.material.SetTextureScale("_MainTex", new Vector2(0.1f, 1));

				float newStupne = stupne;

				// The heading is shifted by 180 to center the strip: 90 becomes 270, giving an
				// offset of 270*0.003 = 0.81; the 0.1 x scale shows a tenth of the texture.
				if (newStupne < 360 && newStupne >= 180)
					stupne = newStupne - 180;
				else if (newStupne < 180 && newStupne >= 0)
					stupne = newStupne + 180;
				offset = stupne * scrollSpeed;


				renderer.material.SetTextureOffset("_MainTex", new Vector2(offset, 0));
			}
			else renderer.enabled = false;
		}
		else renderer.enabled = false;
	}
}
