/*
 * Minimap zoom-out button, shown only while the game is unpaused, the map is open and the
 * third-person view is active. Each click on it raises the minimap camera's orthographic size by
 * 500.
 */
using System;
using UnityEngine;

[Serializable]
public partial class map_zoom_out : MonoBehaviour
{
    public Texture2D tex;

    public Camera minimap_Camera;

    public virtual void Start()
    {
        // Only these four screen widths get a set inset, and any other width keeps the inset from
        // the editor.
        if (Screen.width == 1920)
        {
            guiTexture.pixelInset = new Rect(0, 0, 96, 96);
        }
        else if (Screen.width == 1280)
        {
            guiTexture.pixelInset = new Rect(0, 0, 64, 64);
        }
        else if (Screen.width == 1440)
        {
            guiTexture.pixelInset = new Rect(0, 0, 64, 64);
        }
        else if (Screen.width == 1024)
        {
            guiTexture.pixelInset = new Rect(0, 0, 64, 64);
        }

        guiTexture.texture = tex;
        guiTexture.enabled = false;
    }

    public virtual void LateUpdate()
    {
        if (Pause_script.pauseValue == false)
        {
            if (Map_script.showMap == true && Flir_script.inThird == true)
            {
                guiTexture.enabled = true;
                if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
                {
                    // Zooming stops once the size is 5500 or more: from 5000 a click gives 5500,
                    // and from 5200 it gives 5700.
                    if (minimap_Camera.orthographicSize < 5500)
                    {

                        minimap_Camera.orthographicSize = minimap_Camera.orthographicSize + 500;
                    }
                }

            }
            else
            {
                guiTexture.enabled = false;
            }
        }
        else
        {
            guiTexture.enabled = false;
        }
    }
}
