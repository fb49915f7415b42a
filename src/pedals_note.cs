/*
 * Shows a tutorial picture on this object's GUITexture once the side tilt note is gone, and hides
 * it again later. Update starts the coroutines and the show flag links them, and the static gone
 * flag tells other scripts the note has finished.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class pedals_note : MonoBehaviour
{
    public Texture2D ada;

    public bool pedals_note_show;
    /// <summary>
    /// Static, so it is shared by every instance and readable without a reference; Awake resets it
    /// to false.
    /// </summary>
    [NonSerialized] public static bool pedals_note_gone;

    public virtual void Awake()
    {
        guiTexture.enabled = false;
        pedals_note_show = false;
        pedals_note_gone = false;
    }

    public virtual void Update()
    {
        // Leaving tutorial mode hides the texture at once, whatever the coroutines are doing.
        if (Tutorial.tutorialOn == true)
        {
            if (tilt_note_side.tilt_side_note_gone == true)
            {
                // Started on every frame while the condition holds, so several coroutines can wait
                // at once.
                StartCoroutine(Delay());

                if (pedals_note_show == true)
                    StartCoroutine(PedalsNoteTurnOff());
            }
        }
        else
            guiTexture.enabled = false;
    }

    public virtual IEnumerator Delay()
    {
        if (!pedals_note_show)
        {
            // The show flag is set only after this two second wait, so a coroutine started during
            // the wait also passes the check above.
            yield return new WaitForSeconds(2);
            guiTexture.enabled = true;
            guiTexture.texture = ada;
            yield return null;
            pedals_note_show = true;
        }
    }

    public virtual IEnumerator PedalsNoteTurnOff()
    {
        // The texture stays on screen for seven seconds, and only after that is the gone flag
        // raised.
        yield return new WaitForSeconds(7);
        guiTexture.enabled = false;
        yield return null;
        pedals_note_gone = true;
    }
}
