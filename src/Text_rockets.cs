/*
 * Each frame writes the rocket count from apache_rockets.bullet_amount into a TextMesh after a
 * label chosen once in Awake, and also keeps that string in the static rocketText; the cockpit
 * view colors it by HUD_color.hudColor and hides it after a crash.
 */
using System;
using UnityEngine;

[Serializable]
public class Text_rockets : MonoBehaviour
{
	public TextMesh Text;

	[NonSerialized]
	public static string rocketText;

	private bool apache;

	private string napis_velky;

	private string napis;

	public virtual void Awake()
	{
		// napis_velky is set only here and is read only when apache is true.
		if (PlayerPrefs.GetString("vehicle") == "apache")
		{
			apache = true;
			napis_velky = "HYDRA";
			napis = "Hydra";
		}
		else
		{
			apache = false;
			napis = "Rockets";
		}
	}

	public virtual void Update()
	{
		if (Flir_script.inCockpit == true)
		{
			if (!helicopter_script.crashedHelicopter)
			{
				renderer.enabled = true;
				if (HUD_color.hudColor == 1)
				{
					renderer.material.color = new Color(0f, 1f, 0f, 2f);
				}
				if (HUD_color.hudColor == 2)
				{
					renderer.material.color = new Color(1f, 0f, 0f, 1f);
				}
				if (HUD_color.hudColor == 3)
				{
					renderer.material.color = Color.yellow;
				}
				if (apache == true)
				{
					rocketText = napis_velky + ": " + apache_rockets.bullet_amount;
				}
				else
				{
					rocketText = napis + ": " + apache_rockets.bullet_amount;
				}
				Text.text = rocketText;
			}
			else
			{
				renderer.enabled = false;
			}
		}
		else if (Flir_script.inThird == true)
		{
			// This view skips the crash check and hudColor and always uses napis, so an apache
			// shows "Hydra".
			renderer.material.color = new Color(0f, 1f, 0f, 2f);
			renderer.enabled = true;
			rocketText = napis + ": " + apache_rockets.bullet_amount;
			Text.text = rocketText;
		}
	}
}
