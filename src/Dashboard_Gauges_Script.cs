using UnityEngine;

/// <summary>
/// Instruments of the helicopter it sits on, read by the HUD texts and many scripts: the ground
/// below, speed, altitude, rotor rpm and fuel left, and the bingo fuel note.
/// </summary>
[System.Serializable]
public class Dashboard_Gauges_Script : MonoBehaviour {

	/// <summary>The ground straight below; distance is in metres.</summary>
	public static RaycastHit groundHit;
	/// <summary>Speed in the unit the texts divide by 2.532 to show knots.</summary>
	public static int rychlostInt;
	/// <summary>Height above the ground in feet.</summary>
	public static int vyskaInt;
	/// <summary>Rotor speed in percent.</summary>
	public static int rpmInt;
	/// <summary>Fuel left in percent.</summary>
	public static float fuelPercent;
	/// <summary>Set while the bingo fuel note is up; bingo_fuel clears it.</summary>
	public static bool bingo;

	public GameObject bingo_fuel_note;
	private bool bingoCalled;

	/// <summary>
	/// Statics outlive a scene load, so the ground is measured here before any FixedUpdate reads it.
	/// </summary>
	public void Awake() {
		bingo = false;
		bingoCalled = false;
		Physics.Raycast(transform.position, -Vector3.up, out groundHit);
	}

	public void Update() {
		Physics.Raycast(transform.position, -Vector3.up, out groundHit);

		// m/s to knots is 1.9438, and the texts divide by 2.532 again.
		rychlostInt = (int)(rigidbody.velocity.magnitude * 1.9438f * 2.532f);
		vyskaInt = (int)(groundHit.distance * 3.281f);
		rpmInt = (int)(helicopter_script.rotor_Velocity * 100);
		fuelPercent = Fuel.timerGui / Fuel.gameLength * 100;

		// The note comes once a flight, when a fifth of the tank is left.
		if (fuelPercent < 20 && bingoCalled == false) {
			bingoCalled = true;
			bingo = true;
			Instantiate(bingo_fuel_note);
		}
	}
}
