/*
 * Tracks rotor damage and crash state and publishes it through static flags that other scripts
 * read. Health and the crash flags are static, so every rotor instance shares one pool, and Awake
 * resets them to 50 and false. OnTriggerEnter sends the two named bullet clones to TakeDamage at 2
 * each and treats any other contact as an instant crash that destroys this rotor. While the
 * helicopter is crashed, Update forces the rotor stopped, the rotors inactive, hover off and the
 * engine off every frame.
 */
using UnityEngine;

[System.Serializable]
public class Rotor_Destruction_Script : MonoBehaviour {
	public string rotor_Name;
	public GameObject explosion_Prefab;
	/// <summary>
	/// Set by any non-bullet contact on the main rotor, or by health reaching zero.
	/// </summary>
	static public bool main_Rotor_Crashed = false;
	static public bool down_Rotor_Crashed= false;
	

	public GameObject smoke;
	
	public AudioSource warning_sound;
	
	public AudioSource bullet_impact_sound;
	
	/// <summary>
	/// 50 allows 25 bullet hits of 2 before TakeDamage runs its crash block.
	/// </summary>
	static public int health = 50;
	
	/// <summary>
	/// Health is not clamped, so every hit after zero runs the crash block again and spawns another
	/// explosion.
	/// </summary>
	public virtual void TakeDamage ( int Damage  )   {

		health = (health - Damage);
		if ((bullet_impact_sound != null))
			bullet_impact_sound.Play();
		if ((health <= 0)) {
			if (explosion_Prefab)
				Object.Instantiate(explosion_Prefab, transform.position, transform.rotation);
			if ((helicopter_script.rotor_Velocity > 0))
				helicopter_script.rotor_Velocity = (helicopter_script.rotor_Velocity - 0.01f);
			
			Hover.hoverIsOn = false;
			
			smoke.active = true;
			
			Flir_script.inThird = true;
			
			Flir_script.inCockpit = false;
			
			Flir_script.inFlir = false;
			
			main_Rotor_Crashed = true;
			
			helicopter_script.crashedHelicopter = true;
			
			engine_button.engineOff = true;
			
		}
		
	}

	
	public virtual void Awake ()   {

		
		// Static fields persist across scene loads, so without this reset the next scene would
		// start damaged or crashed.
		health = 50;
		
		main_Rotor_Crashed = false;
		
		down_Rotor_Crashed = false;
		
		if (smoke)
			smoke.active = false;
		
		if (GUI_rotor.simLevel == true) {
			helicopter_script.main_Rotor_Active = true;
			
			helicopter_script.tail_Rotor_Active = true;
			
			helicopter_script.crashedHelicopter = false;
		}
		
		renderer.enabled = true;
	}

	
	public virtual void Update ()   {

		
		// The rotor mesh is hidden above 0.2: for example, 0.5 hides it and 0.1 shows it.
		if ((helicopter_script.rotor_Velocity > 0.2f))
			renderer.enabled = false;
		
		else
			renderer.enabled = true;

		// For example, health reaches 28 after 11 hits; the isPlaying check keeps the warning from
		// restarting every frame.
		if (((health < 30) && (Dashboard_Gauges_Script.groundHit.distance > 2) && (!warning_sound.isPlaying))) {
			warning_sound.Play();
			smoke.active = true;
		}

		// This runs every frame while crashed, so any other script that sets the rotor active
		// again is overridden on the next frame.
		if (helicopter_script.crashedHelicopter == true) {
			if (smoke)
				smoke.active = true;

			helicopter_script.main_Rotor_Active = false;
			
			helicopter_script.tail_Rotor_Active = false;
			
			helicopter_script.rotor_Velocity = 0;
			
			if ((helicopter_script.rotor_Velocity > 0))
				helicopter_script.rotor_Velocity = (helicopter_script.rotor_Velocity - 0.01f);
			
			Hover.hoverIsOn = false;
			
			engine_button.engineOff = true;
		}

		if ((main_Rotor_Crashed == true) && (down_Rotor_Crashed == true)) {
			helicopter_script.rotor_Velocity = 0;
			
			if ((helicopter_script.rotor_Velocity > 0))
				helicopter_script.rotor_Velocity = (helicopter_script.rotor_Velocity - 0.05f);
			
			helicopter_script.main_Rotor_Active = false;
			
			helicopter_script.tail_Rotor_Active = false;
			
			Hover.hoverIsOn = false;
			
			engine_button.engineOff = true;
		}
		
	}

	
	public virtual void OnTriggerEnter ( Collider other  )   {

		// rotor_Name selects the branch; any other name ignores triggers entirely.
		if ((rotor_Name == "MainRotor")) {
			// Only these two clone names count as bullets; every other collider counts as a crash.
			if ((((other.gameObject).name == "enemy_machine_gun_bullet(Clone)") || (((other.gameObject).name == "enemy_machine_gun_bullet big(Clone)")))) {

				TakeDamage(2);

			} else {

				helicopter_script.main_Rotor_Active = false;

				if (smoke)
					smoke.active = true;

				main_Rotor_Crashed = true;

				helicopter_script.rotor_Velocity = 0;

				helicopter_script.crashedHelicopter = true;

				engine_button.engineOff = true;

				// Destroying the object ends its triggers, but the static flags set above stay
				// set.
				Object.Destroy(gameObject);

			}


		}

		else if ((rotor_Name == "DownRotor")) {
			

			if ((((other.gameObject).name == "enemy_machine_gun_bullet(Clone)") || (((other.gameObject).name == "enemy_machine_gun_bullet big(Clone)")))) {

				TakeDamage(2);

			} else {

				helicopter_script.main_Rotor_Active = false;

				helicopter_script.tail_Rotor_Active = false;

				if (smoke)
					smoke.active = true;

				down_Rotor_Crashed = true;

				helicopter_script.rotor_Velocity = 0;

				helicopter_script.crashedHelicopter = true;

				engine_button.engineOff = true;

				Object.Destroy(gameObject);
			}
			
		}

	}

}
