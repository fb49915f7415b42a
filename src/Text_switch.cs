/*
 * At start, picks one of two text objects by screen width: below 1024 pixels "Text_LO" is shown
 * and "Text" is hidden, otherwise the reverse.
 */
using UnityEngine;

public class Text_switch : MonoBehaviour {
	
	public GameObject TextLO;
	public GameObject TextHI;
	
	// Use this for initialization
	void Start () {
	
		if (Screen.width < 1024)  {
			TextLO = GameObject.Find("Text_LO");
			TextHI = GameObject.Find("Text");
			TextHI.active = false;
			TextLO.active = true;
		}
		else {
			TextLO = GameObject.Find("Text_LO");
			TextHI = GameObject.Find("Text");
			TextHI.active = true;
			TextLO.active = false;		
				
		}
	}

}
