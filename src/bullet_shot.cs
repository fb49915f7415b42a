/*
 * When a trigger collider named main_Rotor or rotor_Down is entered, this passes damage to that
 * object's Rotor_Destruction_Script and plays this object's sound.
 */
using UnityEngine;

[System.Serializable]
public class bullet_shot : MonoBehaviour {

	public int damage = 1;

	public void OnTriggerEnter (Collider theObject) {
		if (theObject.gameObject.name == "main_Rotor" || theObject.gameObject.name == "rotor_Down") {
			theObject.gameObject.GetComponent<Rotor_Destruction_Script>().TakeDamage(damage);
			this.audio.Play();
		}
	}
}
