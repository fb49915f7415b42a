/*
 * Clicking the active icon sets the static shoot flag, hides the icon and then shows it again at
 * once through Reload.
 */
using UnityEngine;

[System.Serializable]
public class Sniper_gun : MonoBehaviour {
	static public RaycastHit hit;

	public GameObject sniper_gun_icon;
	
	static public bool shoot;
	
	static public bool reload;
	
	public virtual void Start ()   {

		shoot = false;
		
		reload = false;
	}

	
	public virtual void Update ()   {


		if ((sniper_gun_icon.active == true) && Input.GetMouseButtonDown(0) && sniper_gun_icon.guiTexture.HitTest(Input.mousePosition)) {
			shoot = true;

			sniper_gun_icon.active = false;

			Reload();
		}

		// Nothing resets shoot, so after the first click a ray is cast forward every frame into
		// the public static hit.
		if (shoot == true)
			Physics.Raycast(transform.position, transform.forward, out hit);
		
	}

	
	public virtual void Reload ()   {

		sniper_gun_icon.active = true;
	}

}
