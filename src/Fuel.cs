/*
 * Runs the helicopter's fuel as a countdown in timeLeft, which starts at gameLength. While fuel is
 * not empty, Update starts a new CheckTime every frame. CheckTime burns fuel by rotor speed, or
 * adds fuel back while the rotor is slow. When timeLeft reaches zero, emptyFuel stops those calls
 * until refuel sets timeLeft back to gameLength. In simLevel the rotor is then wound down in
 * steps.
 */
using System.Collections;
using U3DXT.iOS.GameKit;
using UnityEngine;

[System.Serializable]
public class Fuel : MonoBehaviour {

	public static int checkFailed;
	private Vector3 StartPos;
	public static float Fuel_quantity;
	public static int gameLength = 200000;
	public static float timerGui;
	private float timeSinceLastPlay;
	private float timeLeft;
	public bool fuelFlows;
	public static bool refuel;
	public static bool emptyFuel;
	public int rozdil;
	public GameKitXT csScript;
	private bool fuel_achievement;
	private bool fuel_achievement_50;
	public GameObject achievement_audio;
	public static int leaderBoard;

	public virtual void  Awake (){
		Fuel_quantity = gameLength;
		fuelFlows = false;
		emptyFuel = false;
		timeLeft = gameLength;
		timeSinceLastPlay = Time.time;
		StartPos = transform.position;
		timerGui = timeLeft;
		StartCoroutine( CheckTime() );

		TimeRemaining();
	}

	public virtual void  Update (){
		if (refuel == true) {
			// rozdil is the fuel used so far, so timeLeft returns to gameLength: 150000 left gives
			// rozdil 50000 and timeLeft 200000. It is then cleared, so CheckTime takes none of it back.
			rozdil = (int)(gameLength - timeLeft);
			timeLeft = rozdil + timeLeft;
			rozdil = 0;
			emptyFuel = false;
			if(Refuel_button_script.refuelBtnPressed == true && refuel == true)
			UpdateTimerGui();
		}	
		
		if (emptyFuel != true) {
		
			// Fuel flows only above a rotor velocity of 0.35. While the refuel button is pressed
			// and fuel is not flowing, the timer is left alone.
			if (helicopter_script.rotor_Velocity <= 0.35f) {
				fuelFlows = false;
			}
			else {
				fuelFlows = true;
			}
			if (Refuel_button_script.refuelBtnPressed == true) {
				if (fuelFlows == true) {
					
					StartCoroutine( CheckTime() );
					TimeRemaining();
				}
				else {
					fuelFlows = false;
				}
			}
			else {
			
				StartCoroutine( CheckTime() );
				TimeRemaining();
			}
		}
	}

	public virtual void UpdateTimerGui (){
		timerGui = timeLeft;
	}
	
	private IEnumerator  CheckTime (){

		timeLeft -= rozdil;
		if (timeLeft > 0) {
			if (fuelFlows == true){		
				UpdateTimerGui();
				yield return new WaitForSeconds(1);
				// A velocity of exactly 0.5 fails both of the first two tests and takes 3, while
				// 0.6 takes 2.
				if (helicopter_script.rotor_Velocity < 0.5f)
					timeLeft -= 1;
				else if ((helicopter_script.rotor_Velocity > 0.5f) && (helicopter_script.rotor_Velocity < 0.7f))
					timeLeft -= 2;
				else
					timeLeft -= 3;
			}
			else {
				// With the rotor slow, one unit is added at once with no wait and the fraction is
				// dropped: 150000.4 becomes 150001.
				timeLeft = (int)(timeLeft+1);
			}		
		}
		
		else {
			fuelFlows = false;
			timeLeft = 0;
			emptyFuel = true;
			
			// refuelReady records whether the helicopter is inside the refuel collider at the
			// moment the tank runs dry.
			if (Refuel_Script.inRefuelCollider == false)
				Refuel_Script.refuelReady = false;
			else
				Refuel_Script.refuelReady = true;
			
			if (GUI_rotor.simLevel == true) {
				// A fast rotor steps through 0.5, 0.25 and 0.1 over about four seconds. A slower
				// one steps through 0.1, 0.05 and 0 over about three.
				if (helicopter_script.rotor_Velocity > 0.4f) {
					yield return new WaitForSeconds(1);
					helicopter_script.rotor_Velocity = 0.5f;
					yield return null;
					yield return new WaitForSeconds(2);
					helicopter_script.rotor_Velocity = 0.25f;
					yield return null;
					yield return new WaitForSeconds(1);
					helicopter_script.rotor_Velocity = 0.1f;
					yield return null;
				}
				else {
					yield return new WaitForSeconds(1);
					helicopter_script.rotor_Velocity = 0.1f;
					yield return null;
					yield return new WaitForSeconds(1);
					helicopter_script.rotor_Velocity = 0.05f;
					yield return null;
					yield return new WaitForSeconds(1);
					helicopter_script.rotor_Velocity = 0f;
					yield return null;
				}
			}
		}
	}
	
	public virtual IEnumerator  Refueling (){
		yield return new WaitForSeconds(2);
		yield return null;
	}
	
	public virtual string TimeRemaining (){
		// Builds whole minutes followed by two-digit seconds with no separator: 125 gives "2" and
		// then "05", so "205". A negative value returns null.
		int seconds=(int)timeLeft;
		string time=null;
		
		if(seconds > 59){
			time+= (seconds/60) + "";
		}
		
		if(seconds >= 0){

			string onlySeconds=((seconds%60)).ToString();
			
			if(onlySeconds.Length < 2)
				time+="0"+onlySeconds;
			else
				time+=onlySeconds;
		}
		
		return time;
	}
}
