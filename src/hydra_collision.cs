/*
 * Shows the projectile only in FLIR view; each collision spawns an impact effect, and the object
 * is destroyed 0.1 seconds later.
 */
using System.Collections;
using UnityEngine;

public class hydra_collision : MonoBehaviour
{
	public GameObject explosionImpact;

	public void Awake()
	{
		renderer.enabled = false;
	}

	public void Update()
	{
		if (Flir_script.inFlir == true)
		{
			renderer.enabled = true;
		}
		else
		{
			renderer.enabled = false;
		}
	}

	public IEnumerator OnCollisionEnter()
	{
		Instantiate(explosionImpact, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.1f);
		Destroy(gameObject);

	}
}
