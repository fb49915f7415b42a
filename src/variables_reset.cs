/*
 * Sets the static musicPlay flag to true whenever this object awakes.
 */
using System;
using UnityEngine;

[System.Serializable]
public class variables_reset : MonoBehaviour
{
	[NonSerialized]
	public static bool musicPlay;

	public virtual void Awake()
	{
		variables_reset.musicPlay = true;
	}
}
