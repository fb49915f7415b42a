using UnityEngine;

/// <summary>
/// The oh6's gun. It fires on GUI_gun as uh60_gun fires on its own button: one shot per request,
/// no faster than its delay, two rounds a shot.
/// </summary>
[System.Serializable]
public class oh6_gun : MonoBehaviour {

	public Transform bulletPrefab;
	public Transform machine_gun_effect;
	[System.NonSerialized]
	public static int bullet_amount;

	public float weapon_Fire_Delay = 0.07f;
	private float weapon_Fire_Timer;

	public void Awake() {
		bullet_amount = 2000;
	}

	public void Update() {
		if (GUI_gun.shooting == true && weapon_Fire_Timer >= weapon_Fire_Delay && bullet_amount > 0) {
			Transform spawnPoint = GameObject.Find("spawnPointOutFlir").transform;
			Transform bullet = (Transform)Instantiate(bulletPrefab, spawnPoint.position, spawnPoint.rotation);
			bullet.rigidbody.AddForce(spawnPoint.forward * 1000);
			Instantiate(machine_gun_effect, spawnPoint.position, spawnPoint.rotation);

			audio.Play();
			bullet_amount = bullet_amount - 2;
			weapon_Fire_Timer = 0;
			GUI_gun.shooting = false;
		}
		weapon_Fire_Timer += Time.deltaTime;
	}
}
