/*
 * Shows the waypoint hint in a tutorial level. Once pedals_note reports its hint gone, Update
 * starts Delay, which waits two seconds, puts tex on the GUITexture and sets waypoint_note_show.
 * From then on Update starts WaypointNoteTurnOff, which waits seven more seconds, hides the hint
 * and sets waypoint_note_gone for other scripts to read. Outside a tutorial the texture stays
 * hidden.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tutorial hint about the waypoints, shown after the pedals hint is gone.
/// </summary>
[Serializable]
public class waypoint_note : MonoBehaviour
{
    public Texture2D tex;

    public bool waypoint_note_show;
    [NonSerialized] public static bool waypoint_note_gone;

    public virtual void Awake()
    {
        guiTexture.enabled = false;
        waypoint_note_show = false;
        // waypoint_note_gone is static and outlives a scene, so each load clears it; a value left
        // by an earlier tutorial would otherwise count at once.
        waypoint_note_gone = false;
    }

    public virtual void Update()
    {
        if (Tutorial.tutorialOn == true)
        {
            if (pedals_note.pedals_note_gone == true)
            {
                StartCoroutine(Delay());

                if (waypoint_note_show == true)
                    StartCoroutine(WaypointNoteTurnOff());
            }
        }
        else
            guiTexture.enabled = false;
    }

    public virtual IEnumerator Delay()
    {
        if (!waypoint_note_show)
        {
            yield return new WaitForSeconds(2);
            guiTexture.enabled = true;
            guiTexture.texture = tex;
            yield return null;
            waypoint_note_show = true;
        }
    }

    public virtual IEnumerator WaypointNoteTurnOff()
    {
        yield return new WaitForSeconds(7);
        guiTexture.enabled = false;
        yield return null;
        waypoint_note_gone = true;
    }
}
