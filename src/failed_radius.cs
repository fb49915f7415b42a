/*
 * Watches a trigger for the player and for gun explosion clones and publishes what it sees through
 * static flags; when the player enters, this object is destroyed a second later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class failed_radius : MonoBehaviour {
	[System.NonSerialized]
	public static bool spotted;
	public GameObject player;
	[System.NonSerialized]
	public static bool fired;
	[System.NonSerialized]
	public static bool fired2;
	[System.NonSerialized]
	public static bool fired3;
	[System.NonSerialized]
	public static bool fired4;
	[System.NonSerialized]
	public static bool odpocitano;
	
	/// <summary>
	/// The statics outlive this object, so each Start resets them.
	/// </summary>
	public void Start() {
		spotted = false;
		fired = false;
		fired2 = false;
		fired3 = false;
		fired4 = false;
		odpocitano = false;
	}
	
	/// <summary>
	/// Explosions are matched by the clone name Unity gives to instantiated copies, so only
	/// instances of a prefab named gun_explosion count.
	/// </summary>
	public void OnTriggerEnter(Collider other) {
		if(other.gameObject == player) {
			spotted = true;
			StartCoroutine(Delay());
		}
		if(other.gameObject.name == "gun_explosion(Clone)") {
			// Each fired flag lets one explosion through until its AfterFire timer clears it, so
			// further explosions inside that window start no new timers.
			if(!fired) {
				fired = true;
				StartCoroutine(AfterFire());
				print("VYBUCH !!!!!!!!!!!!!!!!!!!");
			}
			if(!fired2){
				StartCoroutine(Wait2());
				fired2 = true;
				StartCoroutine(AfterFire2());
			}
			if(!fired3){
				StartCoroutine(Wait3());
				fired3 = true;
				StartCoroutine(AfterFire3());
			}
			if(!fired4){
				StartCoroutine(Wait4());
				fired4 = true;
				StartCoroutine(AfterFire4());
			}
		}
	}
	
	public IEnumerator Delay () {
		yield return new WaitForSeconds(1);
		// Destroying the object also stops any pending AfterFire timers; OnDestroy clears their flags.
		Destroy(gameObject);
	}

	/// <summary>
	/// spotted and odpocitano are left as they are; only a later Start resets them.
	/// </summary>
	public void OnDestroy () {
		fired = false;
		fired2 = false;
		fired3 = false;
		fired4 = false;
	}

	public IEnumerator Wait2 () {
		yield return new WaitForSeconds(0.5f);
	}
	public IEnumerator Wait3 () {
		yield return new WaitForSeconds(0.8f);
	}
	public IEnumerator Wait4 () {
		yield return new WaitForSeconds(1.1f);
	}
	/// <summary>
	/// The AfterFire timers run 8, 7, 8.5 and 9.5 s; each clears its own flag and sets odpocitano,
	/// so if this object still exists, odpocitano first becomes true 7 s after the first explosion.
	/// </summary>
	public IEnumerator AfterFire () {
		yield return new WaitForSeconds(8);
		fired = false;
		odpocitano = true;
		print("");
	}

	public IEnumerator AfterFire2 () {
		yield return new WaitForSeconds(7);
		fired2 = false;
		odpocitano = true;
	}
	
	public IEnumerator AfterFire3 () {
		yield return new WaitForSeconds(8.5f);
		fired3 = false;
		odpocitano = true;
	}
	public IEnumerator AfterFire4 () {
		yield return new WaitForSeconds(9.5f);
		fired4 = false;
		odpocitano = true;
	}
}
