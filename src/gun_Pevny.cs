using UnityEngine;

public class gun_Pevny : MonoBehaviour
{
	public GameObject gun;

	public void Awake()
	{

		// The fixed gun starts shown and hides while the thermal view is on.
		gun.active = true;
	}

	public void Update()
	{

		var cond = true;

		if (Flir_script.inFlir == cond)
		{
			gun.active = false;
		}
		else
		{
			gun.active = true;
		}
	}
}
