/*
 * Shows this renderer only when rotor_Velocity is strictly between 0.3 and 0.45 and FLIR view is
 * off; a value of 0.45 hides it.
 */
using System;
using UnityEngine;

[System.Serializable]
public class vrtule_fast : MonoBehaviour
{
	public virtual void Awake()
	{
		this.renderer.enabled = false;
	}

	public virtual void Update()
	{
		if (!(helicopter_script.rotor_Velocity <= 0.3f || helicopter_script.rotor_Velocity >= 0.45f || Flir_script.inFlir))
		{
			this.renderer.enabled = true;
		}
		else
		{
			this.renderer.enabled = false;
		}
	}
}
