using UnityEngine;

/// <summary>
/// Collective lever. A touch on its texture sets hodnota to the touch's height within it, and each
/// frame the rotor speed follows the engine: spinning up to the lever while starting, on the lever
/// while running, down to zero once switched off.
/// </summary>
[System.Serializable]
public class paka : MonoBehaviour {

	[System.NonSerialized]
	public static float hodnota;

	// Rotor speed gained while starting and lost while stopping, per second.
	public float spinRate = 0.1f;

	/// <summary>
	/// The helicopter waits cold on each load, and the static rotor speed from an earlier flight is
	/// cleared. Start runs after engine_button.Awake has set up the button.
	/// </summary>
	public void Start() {
		helicopter_script.rotor_Velocity = 0;
		engine_button.engineOff = true;
	}

	public void Update() {
		foreach (Touch touch in Input.touches) {
			if (guiTexture.HitTest(touch.position)) {
				float bottom = transform.position.y * Screen.height + guiTexture.pixelInset.y;
				hodnota = Mathf.Clamp((touch.position.y - bottom) / guiTexture.pixelInset.height, 0, 1);
			}
		}

		// An empty tank leaves the rotor to Fuel, which winds it down in steps.
		if (Fuel.emptyFuel == true)
			return;

		if (engine_button.starting == true) {
			helicopter_script.rotor_Velocity += spinRate * Time.deltaTime;
			if (helicopter_script.rotor_Velocity >= hodnota) {
				helicopter_script.rotor_Velocity = hodnota;
				engine_button.starting = false;
			}
		}
		else if (engine_button.engineOff == true) {
			helicopter_script.rotor_Velocity -= spinRate * Time.deltaTime;
			if (helicopter_script.rotor_Velocity <= 0) {
				helicopter_script.rotor_Velocity = 0;
				engine_button.rotationTurningOff = false;
			}
		}
		else
			helicopter_script.rotor_Velocity = hodnota;
	}
}
