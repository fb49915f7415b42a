/*
 * Main-menu button that opens the missions scene. Awake restores menu state: the button is shown,
 * flySimulation and inMissions are cleared, UnibillDemo.game_started is false, and audio is
 * unpaused at full volume. Start resizes the button for certain screen widths, and Update shows
 * the normal texture each frame and handles the click.
 */
using System;
using UnityEngine;

[Serializable]
public partial class missions_btn : MonoBehaviour
{
    public Texture2D simulation;
    public Texture2D simulation_tapped;

    static public bool flySimulation = false;
    static public bool ready = false;

    static public bool inMissions = false;

    public virtual void Start()
    {
        // w and h are read once, so each scaling below starts from the editor's inset and not from
        // an already scaled one.
        float w = guiTexture.pixelInset.width;
        float h = guiTexture.pixelInset.height;

        if (Screen.width > 2000)
        {
            // pixelInset returns a Rect copy, so the copy is edited and then assigned back.
            Rect insetWidth = guiTexture.pixelInset;
            insetWidth.width = w * 2;
            guiTexture.pixelInset = insetWidth;

            Rect insetHeight = guiTexture.pixelInset;
            insetHeight.height = h * 2;
            guiTexture.pixelInset = insetHeight;
        }

        if (Screen.width == 1136)
        {
            Rect insetWidth = guiTexture.pixelInset;
            insetWidth.width = w * 0.95f;
            guiTexture.pixelInset = insetWidth;

            Rect insetHeight = guiTexture.pixelInset;
            insetHeight.height = h * 0.95f;
            guiTexture.pixelInset = insetHeight;

            Vector3 yPosition = transform.position;
            // A GUITexture's position is in viewport units, so y = 0.37 places the button 37% of
            // the way up the screen.
            yPosition.y = 0.37f;
            transform.position = yPosition;

        }

        if (Screen.width == 960)
        {
            Rect insetWidth = guiTexture.pixelInset;
            insetWidth.width = w * 0.95f;
            guiTexture.pixelInset = insetWidth;

            Rect insetHeight = guiTexture.pixelInset;
            insetHeight.height = h * 0.95f;
            guiTexture.pixelInset = insetHeight;

            Vector3 yPosition = transform.position;
            yPosition.y = 0.37f;
            transform.position = yPosition;
        }
        
    }


    public virtual void Awake()
    {
        guiTexture.enabled = true;
        guiTexture.texture = simulation;
        flySimulation = false;

        UnibillDemo.game_started = false;

        AudioListener.pause = false;
        AudioListener.volume = 1f;

        inMissions = false;
    }

    public virtual void Update()
    {
        // Resetting the texture each frame means the tapped texture shows only during the frame of
        // the click.
        guiTexture.enabled = true;
        guiTexture.texture = simulation;

        if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
        {
            audio.Play();
            guiTexture.texture = simulation_tapped;
            inMissions = true;
            Application.LoadLevel("missions");
            UnibillDemo.game_started = true;
        }
    }
}
