/*
 * Fires rockets in pairs. When GUI_rockets.shooting is set, the timer has passed the delay and
 * rockets remain, one rocket spawns at each side's spawn point and is pushed along this object's
 * forward. Each pair costs one from the static bullet_amount, and the request is cleared.
 */
using UnityEngine;

	public class apache_rockets : MonoBehaviour {
	
	public Transform bulletPrefab;
	public int savedTime;
	
	static public int bullet_amount;
	static public int default_amount;
	
	
	// bullet_amount = 38 - Apache variant
    // bullet_amount = 80 - MI24 variant
	
    public float fireRate = 0.1f;

    private float nextFire;
	
	public float weapon_Fire_Delay = 1;
    private float weapon_Fire_Timer;
	
	private Transform bulletL;
	private Transform bulletR;
	
	public GameObject rocket_spawnPointL;
	public GameObject rocket_spawnPointR;
	
	void Awake ()
	{
		// The mi24 gets 80, while the Apache and any other or missing vehicle get 38.
		// default_amount keeps this starting count.
		if (PlayerPrefs.GetString("vehicle") == "apache") 
		bullet_amount = 38; else if (PlayerPrefs.GetString("vehicle") == "mi24") bullet_amount = 80; else bullet_amount = 38;
		
		default_amount = bullet_amount;
	}
	
    void Update()
    {
		
        if (GUI_rockets.shooting == true && (weapon_Fire_Timer >= weapon_Fire_Delay) && bullet_amount > 0)
        {
	
	
			
			bulletL = (Transform)Instantiate(bulletPrefab, rocket_spawnPointL.transform.position, rocket_spawnPointL.transform.rotation);
			bulletR = (Transform)Instantiate(bulletPrefab, rocket_spawnPointR.transform.position, rocket_spawnPointR.transform.rotation);
	
			bulletL.rigidbody.AddForce(transform.forward * 7000);
			bulletR.rigidbody.AddForce(transform.forward * 7900);
			
			weapon_Fire_Timer = 0;
			// A pair costs one, so the starting 38 allows 38 pairs and the check above stops at 0.
			bullet_amount = bullet_amount - 1; 
			weapon_Fire_Timer = 0;
			GUI_rockets.shooting = false;
			 
		}
		weapon_Fire_Timer += Time.deltaTime;
    }
}
