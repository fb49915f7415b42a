/*
 * Pulses the light's intensity as the sine of twice the time minus 0.5, ranging from -1.5 to 0.5.
 */
using System;
using UnityEngine;

[Serializable]
public class Light_Pulse_Script : MonoBehaviour
{
	public virtual void Update()
	{
		light.intensity = Mathf.Sin(Time.time * 2) - 0.5f;
	}
}
