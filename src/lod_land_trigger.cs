/*
 * Landing-zone trigger that judges the player's arrival. Entering while not crashed sets landed
 * when lod_vip.splneno is true. Otherwise it plays the sound, marks the mission failed and marks
 * the helicopter crashed. Leaving the zone clears landed.
 */
using System;
using UnityEngine;

[Serializable]
public partial class lod_land_trigger : MonoBehaviour
{
    public GameObject player;

    public U3DXT.iOS.GameKit.GameKitXT csScript;

    static public bool boat_landing = false;
    public GameObject achievement_audio;
    static public bool landed = false;
    public virtual void Awake()
    {
        landed = false; 
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject == player)
        {
            landed = false;
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // After a failure crashedHelicopter is true, so entering again does nothing and the sound
        // does not replay.
        if (other.gameObject == player && helicopter_script.crashedHelicopter == false)
        {
            if (lod_vip.splneno == true)
            {
                landed = true;
            }
            else
            {
                audio.Play();
                Mission_failed.missionFailed = true;

                helicopter_script.crashedHelicopter = true;
            }
        }

    }
}
