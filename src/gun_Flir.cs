/*
 * Keeps the gun object active only while Flir_script.inFlir is true, checked every frame.
 */
using UnityEngine;

public class gun_Flir : MonoBehaviour
{
	public GameObject gun;

	public void Awake()
	{

		gun.active = false;
	}

	public void Update()
	{


		if (Flir_script.inFlir == true)
		{
			gun.active = true;
		}
		else
		{
			gun.active = false;
		}
	}
}
