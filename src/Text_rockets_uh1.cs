/*
 * Shows apache_rockets.bullet_amount as green text such as "Rockets: 14", and hides it once the
 * helicopter has crashed.
 */
using UnityEngine;

[System.Serializable]
public class Text_rockets_uh1 : MonoBehaviour {
	public TextMesh Text;
	
	static public string rocketText;
	
	public virtual void Update ()   {

		if (!helicopter_script.crashedHelicopter) {
			renderer.enabled = true;
			renderer.material.color = new Color(0, 1, 0, 2);
			rocketText = ("Rockets" + ": " + apache_rockets.bullet_amount);
			Text.text = rocketText;
		}

		else
			renderer.enabled = false;
		
	}

}
