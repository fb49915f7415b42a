/*
 * Fires the helicopter minigun: each frame with a pending shot request, enough time since the last
 * shot and rounds left, it spawns a bullet and a muzzle effect and spends two rounds. In FLIR view
 * bullets leave from spawnPoint aimed with the camera; otherwise from spawnPointOutFlir.
 */
using System;
using UnityEngine;

[System.Serializable]
public class uh60_gun : MonoBehaviour
{
	public Transform bulletPrefab;

	public Transform machine_gun_effect;

	public int savedTime;

	[NonSerialized]
	public static int bullet_amount;

	public float fireRate;

	private float nextFire;

	public GameObject minigun;

	private float weapon_Fire_Delay;

	private float weapon_Fire_Timer;

	public uh60_gun()
	{
		this.fireRate = 0.1f;
		this.weapon_Fire_Delay = 0.07f;
	}

	public virtual void Awake()
	{
		uh60_gun.bullet_amount = 2500;
		this.minigun = GameObject.Find("Flir_camera");
	}

	public virtual void Update()
	{

		// Shoots only if GUI_gun_UH60.shooting is set, at least 0.07 s have built up in the timer
		// and rounds remain; clearing shooting below means each shot needs a fresh request.
		if (!(GUI_gun_UH60.shooting != true || this.weapon_Fire_Timer < this.weapon_Fire_Delay || uh60_gun.bullet_amount <= 0))
		{
			Transform bullet;

			if (Flir_script.inFlir == true)
			{
				bullet = (Transform)UnityEngine.Object.Instantiate(this.bulletPrefab, GameObject.Find("spawnPoint").transform.position, this.minigun.transform.rotation);
				bullet.rigidbody.AddForce(this.transform.forward * 1500);
				UnityEngine.Object.Instantiate(this.machine_gun_effect, GameObject.Find("spawnPoint").transform.position, GameObject.Find("spawnPoint").transform.rotation);
			}
			else
			{
				bullet = (Transform)UnityEngine.Object.Instantiate(this.bulletPrefab, GameObject.Find("spawnPointOutFlir").transform.position, GameObject.Find("spawnPointOutFlir").transform.rotation);
				bullet.rigidbody.AddForce(GameObject.Find("spawnPointOutFlir").transform.forward * 1000);
				UnityEngine.Object.Instantiate(this.machine_gun_effect, GameObject.Find("spawnPointOutFlir").transform.position, GameObject.Find("spawnPointOutFlir").transform.rotation);
			}

			this.weapon_Fire_Timer = 0;
			this.audio.Play();
			// Starting from 2500 in steps of 2, the count reaches exactly 0 after 1250 shots.
			uh60_gun.bullet_amount = uh60_gun.bullet_amount - 2;
			this.weapon_Fire_Timer = 0;
			GUI_gun_UH60.shooting = false;
		}

		this.weapon_Fire_Timer = this.weapon_Fire_Timer + Time.deltaTime;
	}
}
