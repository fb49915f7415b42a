/*
 * Bullet that spawns explosionImpact at its own position and rotation on any collision and
 * destroys itself 0.1 seconds later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public partial class machine_gun_bullet_collision : MonoBehaviour
{
    public GameObject explosionImpact;
    public virtual IEnumerator OnCollisionEnter()
    {
        UnityEngine.Object.Instantiate(explosionImpact, transform.position, transform.rotation);
	    yield return new WaitForSeconds(0.1f);
	    UnityEngine.Object.Destroy(gameObject);
        yield return null;
    }
}
