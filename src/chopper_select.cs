/*
 * Holds inspector references and the static show and chopper values; Awake and Update do nothing,
 * so nothing here changes them.
 */
using UnityEngine;

[System.Serializable]
public class chopper_select : MonoBehaviour {

	public Texture2D btnTex;
	//Previews
	[System.NonSerialized]
	public static bool show;
	public AudioClip click;
	//SCRIPTS
	[System.NonSerialized]
	public static int chopper;
	public GameObject SlideMenu;

	public void Awake() {
	}

	public void Update() {
	}
}
