/*
 * Drives a start button drawn as a GUITexture. Start resizes its pixelInset only for screen widths
 * of exactly 1920, 1280, 1440 or 1024; any other width keeps the inset set in the scene. Awake
 * resets shared game state: simulation off, game not started, audio unpaused at full volume, and
 * mission 1. It also sets missions when the loaded scene is named missions. A tap inside the
 * button plays its sound, sets flySimulation and UnibillDemo.game_started, and chooses
 * Mission1.mission.
 */
using UnityEngine;

[System.Serializable]
public class simulation_btn : MonoBehaviour
{
    public Texture2D simulation;
    public Texture2D simulation_tapped;
    static public bool flySimulation;
    static public bool ready;
	public bool missions;
	
	
    public virtual void Start()
    {
		if(Screen.width == 1920)
		{
			// Only width and height change; the inset's x and y offsets from the scene are kept.
			Rect inset = guiTexture.pixelInset;
			inset.width = 300;
			inset.height = 150;
			guiTexture.pixelInset = inset;
		}
		
		else if(Screen.width == 1280)
		{
			Rect inset = guiTexture.pixelInset;
			inset.width = 200;
			inset.height = 100;
			guiTexture.pixelInset = inset;

		}
		else if(Screen.width == 1440)
		{
		
			Rect inset = guiTexture.pixelInset;
			inset.width = 200;
			inset.height = 100;
			guiTexture.pixelInset = inset;
			
		}
		else if(Screen.width == 1024)
		{
			Rect inset = guiTexture.pixelInset;
			inset.width = 150;
			inset.height = 100;
			guiTexture.pixelInset = inset;

		}
    }

    public virtual void Awake()
    {
        guiTexture.enabled = true;
        guiTexture.texture = simulation;
        flySimulation = false;
        UnibillDemo.game_started = false;
        AudioListener.pause = false;
        AudioListener.volume= 1;
		
		Mission1.mission = 1;
		
		if(Application.loadedLevelName == "missions" || Application.loadedLevelName == "missions")
		missions = true;
		else
		missions = false;
    }

    public virtual void Update()
    {

        // Re-enabled and re-textured every frame, so a change made elsewhere to the button's
        // visibility or texture lasts at most one frame.
        guiTexture.enabled = true;

        guiTexture.texture = simulation;



        if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
		{
			// In the missions scene the swipe index picks the mission. Index 0 to 9 gives 10 plus
			// the index, so index 3 gives 13, and index 10 gives 110. Any other index makes the
			// tap do nothing, not even play the sound.
			if(missions == true)
			{
				if(SwipeControl_mission.currentValue == 0)
				{
					audio.Play();
					flySimulation = true;
					Mission1.mission = 10;
					UnibillDemo.game_started = true;
				}
				else if(SwipeControl_mission.currentValue == 1)
				{
					audio.Play();
					flySimulation = true;
					Mission1.mission = 11;
					UnibillDemo.game_started = true;
				}
				else if(SwipeControl_mission.currentValue == 2)
				{
					audio.Play();
					flySimulation = true;
					Mission1.mission = 12;
					UnibillDemo.game_started = true;
				}
				else if(SwipeControl_mission.currentValue == 3)
				{
					audio.Play();
					flySimulation = true;
					Mission1.mission = 13;
					UnibillDemo.game_started = true;
				}
				else if(SwipeControl_mission.currentValue == 4)
				{
					audio.Play();
					flySimulation = true;
					Mission1.mission = 14;
					UnibillDemo.game_started = true;
				}
				else if(SwipeControl_mission.currentValue == 5)
				{
					audio.Play();
					flySimulation = true;
					Mission1.mission = 15;
					UnibillDemo.game_started = true;
				}
				else if(SwipeControl_mission.currentValue == 6)
				{
					audio.Play();
					flySimulation = true;
					Mission1.mission = 16;
					UnibillDemo.game_started = true;
				}
				else if(SwipeControl_mission.currentValue == 7)
				{
					audio.Play();
					flySimulation = true;
					Mission1.mission = 17;
					UnibillDemo.game_started = true;
				}
				else if(SwipeControl_mission.currentValue == 8)
				{
					audio.Play();
					flySimulation = true;
					Mission1.mission = 18;
					UnibillDemo.game_started = true;
				}
				else if(SwipeControl_mission.currentValue == 9)
				{
					audio.Play();
					flySimulation = true;
					Mission1.mission = 19;
					UnibillDemo.game_started = true;
				}
				else if(SwipeControl_mission.currentValue == 10)
				{
					audio.Play();
					flySimulation = true;
					Mission1.mission = 110;
					UnibillDemo.game_started = true;
				}
			}
			else
			{
			// Outside the missions scene, a tap always starts mission 1.
			audio.Play();
            flySimulation = true;
			Mission1.mission = 1;
            UnibillDemo.game_started = true;
			}
		}
    }
}
