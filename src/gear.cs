/*
 * Drives the landing gear button. Awake starts with the gear down, and Start sizes the button by
 * screen width. Update toggles gearIsOn on taps, setting the Animator's gearUp and gearDown bools
 * and playing the matching sound, and hides the button in FLIR view.
 */
using UnityEngine;

[System.Serializable]
public class gear : MonoBehaviour {

	//GEAR
	public Texture2D gearOff;
	public Texture2D gearOn;
	//STATY
	[System.NonSerialized]
	public static bool gearIsOn;
	[System.NonSerialized]
	public static bool goDown;
	[System.NonSerialized]
	public static bool goUp;

	public Animator anim;
	public AudioSource sound_GearUp;
	public AudioSource sound_GearDown;

	public void Start() {
		// These are the same sizes as the engine button: 2560 gives 160, 1920 gives 120, 1280 and
		// 1440 give 80, and 1024 or less gives 160/3; other widths keep the scene's inset.
		if (Screen.width == 2560)
			guiTexture.pixelInset = new Rect(0,0,160,160);
		else if (Screen.width == 1920)
			guiTexture.pixelInset = new Rect(0,0,120,120);
		else if (Screen.width == 1280)
			guiTexture.pixelInset = new Rect(0,0,80,80);
		else if (Screen.width == 1440)
			guiTexture.pixelInset = new Rect(0,0,80,80);
		else if (Screen.width == 1024)
			guiTexture.pixelInset = new Rect(0,0,160f/3,160f/3);
		else if (Screen.width < 1024)
			guiTexture.pixelInset = new Rect (0,0,160f/3,160f/3);
	}

	public void Awake() {
		gearIsOn = true;
		goDown = false;
		goUp = false;
		guiTexture.enabled = true;
		guiTexture.texture = gearOn;
		// Both animator bools start false, so no gear animation runs until the first accepted tap.
		anim.SetBool("gearUp",false);
		anim.SetBool("gearDown",false);
	}

	public void Update() {
		if(Flir_script.inFlir == false) {
			guiTexture.enabled = true;
			if (gearIsOn == true) {
				guiTexture.texture = gearOn;
				// The tap sound plays even when the gear does not move.
				if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) {
					audio.Play();
					// The gear moves only when Dashboard_Gauges_Script.groundHit.distance exceeds
					// 1; at 0.8, for example, taps only play audio and gearIsOn stays as it is.
					if (Dashboard_Gauges_Script.groundHit.distance > 1) {
						// The opposite bool is cleared before the new one is set, so the Animator
						// sees only one direction at a time.
						anim.SetBool("gearDown",false);
						anim.SetBool("gearUp",true);
						gearIsOn = false;
						sound_GearUp.Play();
					}
				}
			} else {
				guiTexture.texture = gearOff;
				if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) {
					audio.Play();
					if (Dashboard_Gauges_Script.groundHit.distance > 1) {
						anim.SetBool("gearUp",false);
						anim.SetBool("gearDown",true);
						gearIsOn = true;
						sound_GearDown.Play();
					}
				}
			}
		} else
			guiTexture.enabled = false;
	}
}
