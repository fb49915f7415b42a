/*
 * Awake is empty and Update only tests Flir_script.inCockpit, doing nothing either way.
 */
using UnityEngine;

public class GUI_cockpit : MonoBehaviour {

	public virtual void Awake(){
}


public virtual void Update (){
	
	if(Flir_script.inCockpit == true){
	}
}
}
