/*
 * Each frame shows Dashboard_Gauges_Script.rpmInt as an "ENG RPM" percentage, but only in the
 * cockpit view; it is hidden after a crash or in any other view.
 */
using System;
using UnityEngine;

[Serializable]
public class Text_rpm : MonoBehaviour
{
	public TextMesh Text;

	[NonSerialized]
	public static string rpms;

	public virtual void Update()
	{
		if (Flir_script.inCockpit == true)
		{
			if (!helicopter_script.crashedHelicopter)
			{
				renderer.enabled = true;
				rpms = "ENG RPM:  " + Dashboard_Gauges_Script.rpmInt + " %";
				Text.text = rpms;
			}
			else
			{
				renderer.enabled = false;
			}
		}
		else
		{
			renderer.enabled = false;
		}
	}
}
