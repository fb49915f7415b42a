/*
 * Shows the bingo_note texture for five seconds, then destroys this object and clears the
 * Dashboard_Gauges_Script.bingo flag.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class bingo_fuel : MonoBehaviour
{
	public Texture2D bingo_note;

	public virtual void Start()
	{
		guiTexture.enabled = true;
		guiTexture.texture = bingo_note;
		StartCoroutine(DestroyBingo());
	}

	public virtual IEnumerator DestroyBingo()
	{
		yield return new WaitForSeconds(5f);
		Destroy(gameObject);
		// Destroy takes effect at frame end, so this line still runs.
		Dashboard_Gauges_Script.bingo = false;
	}
}
