/*
 * Shows its GUI texture only when the screen is exactly 1136 pixels wide.
 */
using System;
using UnityEngine;

[Serializable]
public partial class menu_pruh : MonoBehaviour
{
    public virtual void Start()
    {
        if (Screen.width == 1136)
        {
            guiTexture.enabled = true;
        }
        else
        {
            guiTexture.enabled = false;
        }

    }
}
