/*
 * Flies a homing rocket that lives for timeOut seconds, turning each frame toward
 * raketomet_rotation_short.rocket_target and moving forward at Speed. On a collision it spawns the
 * explosion prefab and removes itself. Entering a trigger named Collider, rotor_down or main_Rotor
 * also zeroes Rotor_Destruction_Script.health and turns off Hover.hoverIsOn. Every removal path
 * clears incoming_missile.showNote.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class rocket_destroy_short : MonoBehaviour
{
    public float timeOut;
    public bool detachChildren;

    public Transform target;
    public float Speed;
    public float Turn;
	public GameObject incomingPrefab;
	public GameObject explosion;

    public rocket_destroy_short()
    {
        timeOut = 10.0f;
    }

    public virtual void Awake()
    {
        Invoke("DestroyNow", timeOut);
		Instantiate(incomingPrefab);
    }
	
	public virtual void Update ()
	{ 
		
		target = raketomet_rotation_short.rocket_target.transform;
		
		transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(target.transform.position - transform.position), Turn*Time.deltaTime);
		
		transform.position = transform.position + (transform.forward*Speed*Time.deltaTime);
		
		
		// While the helicopter is marked crashed, every live rocket keeps forcing rotor speed and
		// rotor health to zero, once per frame.
		if(helicopter_script.crashedHelicopter == true)
		{
			helicopter_script.rotor_Velocity = 0;
			Rotor_Destruction_Script.health = 0;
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
		
		// Spawned at the rocket's own position and rotation before Destroy, because the rocket
		// object is gone after this frame.
		Instantiate(explosion, transform.position, transform.rotation);
		
        Destroy(gameObject);
    }
	
	
	public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Collider" || other.gameObject.name == "rotor_down" || other.gameObject.name == "main_Rotor")
        {
			incoming_missile.showNote = false;
			Rotor_Destruction_Script.health = 0;
			Hover.hoverIsOn = false;
			Instantiate(explosion, transform.position, transform.rotation);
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
