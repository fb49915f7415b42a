/*
 * Hides the GUI texture on wake. A coroutine then shows it two seconds after Start and hides it
 * five seconds later.
 */
using UnityEngine;
using System.Collections;

public class ThankYou : MonoBehaviour {
	
	void Awake () {
			guiTexture.enabled = false;
	}

	void Start () {
			StartCoroutine(Delay());
	}
        public IEnumerator Delay()
        {
			yield return new WaitForSeconds(2);
                guiTexture.enabled = true;
            
	    
		    yield return new WaitForSeconds(5);
                guiTexture.enabled = false;
	    yield return null;
            
        }
}
