/*
 * Fires the gun. A bullet is spawned when GUI_gun.shooting is set, the fire timer has reached
 * weapon_Fire_Delay and ammo remains. The spawn point and rotation follow the view mode: FLIR,
 * cockpit, or outside. Outside the views, a muzzle effect is also spawned. The shooting request is
 * cleared after each shot, so one request gives one shot.
 */
using UnityEngine;

	public class apache_gun : MonoBehaviour {
	
	public Transform bulletPrefab;
	public Transform machine_gun_effect;
	public int savedTime;
	static public int bullet_amount;
	
    public float fireRate = 0.1f;

    private float nextFire;
	
	public GameObject minigun;
	public GameObject minigunCockpit;
	
	public float weapon_Fire_Delay = 1;
    private float weapon_Fire_Timer;
	
	private Transform bullet;
	
	void Awake ()
	{
		bullet_amount = 1200;
		minigun = GameObject.Find ("Flir_camera");
		minigunCockpit = GameObject.Find ("Cockpit_camera");
	}
	
    void Update()
    {
		
        // The timer starts at zero, so with the default delay of 1 the first shot waits a second,
        // and later shots come at most once per second.
        if (GUI_gun.shooting == true && (weapon_Fire_Timer >= weapon_Fire_Delay) && bullet_amount > 0)
        {
	

			if (Flir_script.inFlir == true) 
			{ bullet = (Transform)Instantiate(bulletPrefab, GameObject.Find ("spawnPoint").transform.position, minigun.transform.rotation);  	
			// The push uses this object's forward, not the rotation the bullet was spawned with.
			bullet.rigidbody.AddForce(transform.forward * 1000);
			}
			else if (Flir_script.inCockpit == true) 
			{ bullet = (Transform)Instantiate(bulletPrefab, GameObject.Find ("spawnPoint_Cockpit").transform.position, minigunCockpit.transform.rotation);  
			bullet.rigidbody.AddForce(transform.forward * 1000);
			}
			else { 
			bullet = (Transform)Instantiate(bulletPrefab, GameObject.Find ("spawnPointOutFlir").transform.position, minigun.transform.rotation);  
			bullet.rigidbody.AddForce(transform.forward * 1000);
				//machinegun effect instantiate
			Instantiate (machine_gun_effect, GameObject.Find("spawnPointOutFlir").transform.position, GameObject.Find("spawnPointOutFlir").transform.rotation);
			}
			weapon_Fire_Timer = 0;
			
	        audio.Play();
			
			// Each shot costs two rounds, so the starting 1200 gives 600 shots.
			bullet_amount = bullet_amount - 2;
			weapon_Fire_Timer = 0;
			GUI_gun.shooting = false;
			
		}
		weapon_Fire_Timer += Time.deltaTime;
    }
}
