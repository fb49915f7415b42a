/*
 * Shows oh6_gun's bullet count as green text such as "Gun: 40", and hides it once the helicopter
 * has crashed.
 */
using UnityEngine;

[System.Serializable]
public class Text_gun_oh6 : MonoBehaviour {
	public TextMesh Text;
	
	static public string gunCount;
	
	public virtual void Update ()   {

		if (!helicopter_script.crashedHelicopter) {
			renderer.enabled = true;
			renderer.material.color = new Color(0, 1, 0, 2);
			gunCount = ("Gun" + ": " + oh6_gun.bullet_amount);
			Text.text = gunCount;
		}

		else
			renderer.enabled = false;
		
	}

}
