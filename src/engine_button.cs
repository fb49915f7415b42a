/*
 * Runs the on-screen engine toggle. Awake resets shared flight and game-over statics, and Start
 * sizes the button by screen width. Update flips engineOff on taps, sets starting or
 * rotationTurningOff for other scripts to read, and starts or stops the startup sound.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class engine_button : MonoBehaviour {

	public Texture2D Off_texture;
	public Texture2D On_texture;

	//STATY
	[System.NonSerialized]
	public static bool engineOff;
	[System.NonSerialized]
	public static bool starting;
	[System.NonSerialized]
	public static bool rotationTurningOff;

	public AudioSource startUp_sound;
	public AudioSource engineSoundLoop;

	public void Awake() {
		useGUILayout = false;
		guiTexture.enabled = true;
		guiTexture.texture = On_texture;
		engineOff = false;
		starting = false;
		rotationTurningOff = false;
		helicopter_script.crashedHelicopter = false;
		GUI_GameOver.gameOver = false;
		Flir_script.inFlir = false;
		// 0.3 is below the 0.35 limit that Update checks, so the button is visible and usable when
		// the scene starts.
		paka.hodnota = 0.3f;
	}

	public void Start() {
		// For example, width 1920 gives a 120-pixel square, 1280 or 1440 gives 80, and 1024 or
		// less about 53.3; other widths keep the scene's inset.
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

	public void Update() {
		// Hidden after game over or a crash, and while paka.hodnota is 0.35 or more.
		if(GUI_GameOver.gameOver == false && helicopter_script.crashedHelicopter == false) {
			if (paka.hodnota < 0.35f) {
				if (Flir_script.inFlir == false)
					guiTexture.enabled = true;
				else
					guiTexture.enabled = false;
				if (engineOff == true) {
					guiTexture.texture = Off_texture;
					// A tap on the button outside FLIR view turns the engine back on; this
					// object's AudioSource plays, starting is set, and the startup sound begins.
					if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition) && Flir_script.inFlir == false) {
						engineOff = false;
						audio.Play();
						starting = true;
						startUp_sound.Play();
					}
				}
				else {
					guiTexture.texture = On_texture;
					// Turning the engine off also clears starting, sets rotationTurningOff and
					// cuts the startup sound short.
					if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition) && Flir_script.inFlir == false) {
						engineOff = true;
						audio.Play();
						starting = false;
						rotationTurningOff = true;
						startUp_sound.Stop();
					}
				}
			}
			else
				guiTexture.enabled = false;
		} else {
			guiTexture.enabled = false;
		}
	}

	/// <summary>
	/// Waits 90 s before starting the engine sound loop.
	/// </summary>
	public IEnumerator Delay () {
		yield return new WaitForSeconds(90);
		engineSoundLoop.Play();
		yield return null;
	}
}
