/*
 * Does the opposite of gun_Flir: the gun stays active except while Flir_script.inFlir is true.
 */
using UnityEngine;

public class gun_Pevny : MonoBehaviour
{
	public GameObject gun;

	public void Awake()
	{

		gun.active = true;
	}

	public void Update()
	{


		if (Flir_script.inFlir == true)
		{
			gun.active = false;
		}
		else
		{
			gun.active = true;
		}
	}
}
