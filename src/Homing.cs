/*
 * Steers a missile toward target_helfires.targetPos each frame. Its speed steps down with
 * distance: full above 1000, half from 500 to 1000, a third from 200 to 500 while closeOk is set.
 * LaunchUp runs each frame and uses the player-to-target distance to choose a climb or a straight
 * approach, which sets closeOk. On contact the missile spawns an explosion, clears
 * Create_missile.justFired and destroys itself after 0.11 s.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Homing : MonoBehaviour {

	public float Speed;
	public float Turn;
	public GameObject explosionPrefab;
	public Transform target;
	public GameObject player;
	/// <summary>
	/// Written only by LaunchUp: true when the player is over 400 units from the target; the 200 to
	/// 500 bands in Update move the missile only while it is true.
	/// </summary>
	private bool closeOk;
	
	public void Start()
	{
		player = GameObject.Find("player_Helicopter");
	}
	
	public void HellfireAttack()
	{
		// Without a target this turn step does nothing.
		if(target != null)
		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.transform.position - transform.position), Turn * Time.deltaTime);
	}
	
	 public IEnumerator LaunchForward()
	{
		// Adds one Slerp turn a second after starting; Update starts one per frame in several
		// bands, so after the first second these turns arrive every frame.
		yield return new WaitForSeconds(1);
		HellfireAttack();
	}
	
	public IEnumerator LaunchUp()
	{
		// Uses player and target with no null check, so it relies on Update assigning target first
		// and on Start finding the player object.
		float distMeTarget = Vector3.Distance(player.transform.position, target.transform.position);
		
		if(distMeTarget > 400)
		{
		    // Far case: turn, wait 0.5 s, then move along forward plus half of up at a third of
		    // Speed. With Speed 300 at 60 fps the step is 300/3/60 = 1.67 times that vector.
		    closeOk = true;
		    transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.transform.position - transform.position), Turn * Time.deltaTime);
		    yield return new WaitForSeconds(0.5f);
		    transform.position += (transform.forward + transform.up / 2) * Speed /3 * Time.deltaTime;
		} 
		else
		{
		    // Within 400 units of the player there is no climb: it moves forward at a third of
		    // Speed and turns in the same frame.
		    closeOk = false;
		    transform.position += transform.forward * Speed /3 * Time.deltaTime;
		    transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.transform.position - transform.position), Turn * Time.deltaTime);
		}  
	}
	
	public void Update()
	{
		// While mytargets is empty nothing runs, the justFired check included. A null targetPos
		// skips only the steering.
		if(target_helfires.mytargets.Length > 0)
		{
		 if(target_helfires.targetPos != null)
		 {
		    target = target_helfires.targetPos.transform; 
		
			// Base step every frame: one Slerp turn toward the target and a quarter-Speed move,
			// before the distance bands add more.
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.transform.position - transform.position), Turn * Time.deltaTime);
			transform.position += transform.forward * Speed /4 * Time.deltaTime;
			
			StartCoroutine(LaunchUp());
		
		   	// The bands share their edges. At exactly 500 both the half and third blocks run, and
		   	// at 400 both lower blocks run. Below 200 only the base step and LaunchUp move the
		   	// missile.
		   	float distHelfTarget = Vector3.Distance(transform.position, target.transform.position);
		  	float distMeTarget = Vector3.Distance(player.transform.position, target.transform.position);
		
		    if(distHelfTarget > 1000)
		    {
			    // Example with Speed 300 at 60 fps: 5 units here plus 1.25 from the base step,
			    // each frame.
			    transform.position = transform.position + transform.forward * Speed * Time.deltaTime;
			    StartCoroutine(LaunchForward());
		    }
		    if(distHelfTarget <= 1000 && distHelfTarget >=500)
		    {
			    transform.position = transform.position + transform.forward * Speed /2 * Time.deltaTime; 
			    StartCoroutine(LaunchForward());
		    }
		    if(distHelfTarget <= 500 && distHelfTarget >= 400)
		    {  
			    if(closeOk == true)
			    {
			     StartCoroutine(LaunchForward());
			     transform.position = transform.position + transform.forward * Speed /3 * Time.deltaTime;
			     // LookAt points the missile straight at the target, replacing the gradual Slerp
			     // turn for this frame.
			     transform.LookAt(target.transform.position);
			    }
			    
		    }
		    if(distHelfTarget <= 400 && distHelfTarget >= 200)
		    {  
			    if(closeOk == true)
			    {
			     StartCoroutine(LaunchForward());
			     transform.position = transform.position + transform.forward * Speed /3 * Time.deltaTime;
			     transform.LookAt(target.transform.position);
			    }
		    }
		}
		
		    // Starts one HelfireFly per frame while justFired stays true.
		    if(Create_missile.justFired == true) StartCoroutine(HelfireFly());
		    
		}
	}
	/// <summary>
	/// Unity runs an IEnumerator OnCollisionEnter as a coroutine. The explosion appears at once and
	/// the object is removed 0.11 s later.
	/// </summary>
	public IEnumerator OnCollisionEnter(Collision collision)
	{
		Instantiate(explosionPrefab, transform.position, transform.rotation);
		// Clearing the shared flag stops the Hellfire_destroy hide tests and new HelfireFly starts
		// until justFired is set again.
		Create_missile.justFired = false;
		
		yield return new WaitForSeconds (0.11f);
		Destroy (gameObject);
		
		yield return null;
	}
	
	public IEnumerator HelfireFly()
	{
	
		yield return new WaitForSeconds(0.15f);
		// Unity sends OnCollisionEnter only for non-trigger colliders, so this is what lets an
		// impact register.
		collider.isTrigger = false;
		
		yield return null;
	}
}
