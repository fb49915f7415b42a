/*
 * Keeps static achievement and score values, and counts carrier crashes in PlayerPrefs. Awake
 * resets the takeoff flag and the leaderboard. Start gets the GameKitXT component from this
 * object. Update starts the Crashes coroutine when the helicopter reports a crash.
 */
using UnityEngine;
using System.Collections;
using U3DXT.iOS.GameKit;

public class _Achievement : MonoBehaviour {
	static public bool takeoff_done;
	static public bool hellfireHit;
	static public bool rocketHit;
	static public bool hellfireHit_building;
	static public bool rocketHit_building;
	static public int leaderBoard; 
	
	public GameKitXT csScript;
	
	public bool takeoff;
	public bool takeoff0;
	public bool takeoff1;
	public bool takeoff2;
	public bool takeoff3;
	public bool takeoff4;
	public bool crash;
	public bool fast_250;
	public bool fast_400;
	public bool landing;
	public bool landing_hard;
	public bool landing_perfect;
	
	bool crashed;
	
	static public int soucet;
	static public int previous_points;
	static public int crashes;
	
	void Awake ()
	{
		takeoff_done = false;
		crashed = false;
		leaderBoard = 0;
	}
	
	void Start ()
	{	
		csScript = (GameKitXT)GetComponent(typeof(GameKitXT));
	}

	void Update ()
	{
		// Until crashed is set, this starts a new coroutine every frame.
		if (helicopter_script.crashedHelicopter == true && !crashed)
			StartCoroutine(Crashes());
	}
	
  public IEnumerator Check()
        {

			yield return new WaitForSeconds(1);
				yield return null;
    	
        }
	
	
	
	
	 public IEnumerator Crashes()
        {
			yield return new WaitForSeconds(1);
                // This recheck lets only the first coroutine that finishes add to the count. The
                // later ones see crashed already set.
                if (!crashed && helicopter_script.crashedHelicopter == true)
				{
				// A missing key reads as 0, so the first crash stores 1.
				crashes = PlayerPrefs.GetInt("carrier_crashes");
				PlayerPrefs.SetInt("carrier_crashes", crashes + 1);
				crashed = true;
				}
				

				
	
    	
        }	
	
	
}
