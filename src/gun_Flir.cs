using UnityEngine;

public class gun_Flir : MonoBehaviour
{
	public GameObject gun;

	public void Awake()
	{

		// This gun starts hidden and shows only in the thermal view.
		gun.active = false;
	}

	public void Update()
	{

		var cond = true;

		if (Flir_script.inFlir == cond)
		{
			gun.active = true;
		}
		else
		{
			gun.active = false;
		}
	}
}
