using UnityEngine;

public class gear_animation : MonoBehaviour
{
	public AudioSource sound_GearUp; // zasunuti
	public AudioSource sound_GearDown; // vysunuti

	public void Awake()
	{
		// Zprehazeni vrstev, aby se nepletla dohromady
		animation["vysunuti"].layer = 0; // samostaneje vysouvani
		animation["zasunuti"].layer = 1; // samostatne zasouvani
		animation["godown"].layer = 2; // vysouvani pri prepnuti do plastu
		animation["goup"].layer = 3; // zasouvani pri prepnuti do plastu

		// Animations play only once
		animation.wrapMode = WrapMode.Once;

		// Zjedneceni rychlosti, aby gear i kolecka zacaly at obe spolu
		gameObject.animation.Play("wheel_forward");
		// Playing then stopping the wheel clip resets it so gear and wheels start in step.
		gameObject.animation.Stop();
	}

	public void Update()
	{

		// goDown wins when both flags are set; each is cleared after one use so the clip runs
		// once.
		if (gear.goDown == true)
		{

			Vysunout();
		}
		else if (gear.goUp == true)
		{
			Zasunout();
		}

	}

	public void Vysunout()
	{
		gameObject.animation.Play();
		sound_GearDown.Play();
		gear.goDown = false;
	}

	public void Zasunout()
	{
		gameObject.animation.Play();
		sound_GearUp.Play();
		gear.goUp = false;
	}
}
