using UnityEngine;

[System.Serializable]
public class NOTE_variables : MonoBehaviour {

	/// <summary>
	/// Static, so shared by every instance; any instance's Awake resets it to 0 for all.
	/// </summary>
	[System.NonSerialized]public static int stav;
	// Use this for initialization
	public virtual void Awake 
	() {
		stav = 0;
	}
}
