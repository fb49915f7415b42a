/*
 * Removes a particle object once its body has come to rest: every two seconds, StopEmit checks
 * whether the rigidbody is sleeping and, if so, destroys particle.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class tank_particle_stop : MonoBehaviour
{
    public GameObject particle;
    public bool check;

    public tank_particle_stop()
    {
        check = true;
    }

    public virtual void Update()
    {

        if(check == true)
        StartCoroutine(StopEmit());
    }

    public virtual IEnumerator StopEmit()
    {
        // The flag stays false during the wait, so Update never starts a second, overlapping
        // StopEmit.
        check = false;

        yield return new WaitForSeconds(2);

        if(rigidbody.IsSleeping() && particle)
        Destroy(particle);

        check = true;
    }
}
