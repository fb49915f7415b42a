/*
 * Moves a homing rocket. Awake schedules DestroyNow after timeOut seconds and spawns
 * incomingPrefab. Each frame the rocket then steers toward raketomet_rotation.rocket_target and
 * advances Speed units per second along its forward axis. It removes itself on any collision, on
 * entering a trigger named Apache_2 or player_Helicopter, when Apache_2_collider.ApacheHit is set,
 * or at the timeout. Every path except ApacheHit first clears incoming_missile.showNote.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class rocket_destroy : MonoBehaviour
{
    public float timeOut;
    public bool detachChildren;

    public Transform target;
    public float Speed;
    public float Turn;
	public GameObject incomingPrefab;

    public rocket_destroy()
    {
        // Default lifetime of 10 seconds. Unity applies any value serialized on the prefab before
        // Awake reads it, so the inspector value wins.
        timeOut = 10.0f;
    }

    public virtual void Awake()
    {
        // Invoke finds the method by its name, so renaming DestroyNow would silently stop the
        // timeout.
        Invoke("DestroyNow", timeOut);
		Instantiate(incomingPrefab);
    }
	
	public virtual void Update ()
	{ 
		
		// Read again each frame, so the rocket follows whichever target the launcher picked most
		// recently. With none (the player crashed or gone) it flies on straight.
		if (raketomet_rotation.rocket_target)
		{
		target = raketomet_rotation.rocket_target.transform;
		
		// Turn*Time.deltaTime is the fraction of the remaining angle closed this frame. With Turn
		// 2 at 50 frames per second, each frame closes 4% of the gap.
		transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(target.transform.position - transform.position), Turn*Time.deltaTime);
		}
		
		transform.position = transform.position + (transform.forward*Speed*Time.deltaTime);
		
        if (Apache_2_collider.ApacheHit == true)
        {
            Destroy(gameObject);
        }
		
		if(helicopter_script.crashedHelicopter == true)
		{
			helicopter_script.rotor_Velocity = 0;
		}
		
		
    }
	
	
	public virtual IEnumerator Fly()
	{
		
		yield return new WaitForSeconds(0.25f);
        collider.isTrigger = false;
		
		 yield return 0;
	}
	

    public virtual  void DestroyNow()
    {
        if (gameObject)
        {

            if(detachChildren)
            {
                transform.DetachChildren();
            }

            incoming_missile.showNote = false;
            Destroy(gameObject);
        }
    }

    public virtual void OnCollisionEnter()
    {
        incoming_missile.showNote = false;
        Destroy(gameObject);
    }
	
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Apache_2" || other.gameObject.name == "player_Helicopter")
        {
			incoming_missile.showNote = false;
            Destroy(gameObject);
        }
    }
	
	public virtual IEnumerator Delay()
	{
		yield return new WaitForSeconds(0.35f);
		Destroy(gameObject);
		
		yield return 0;
	}
}
