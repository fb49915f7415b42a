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
        // w and h are read once, so each branch scales from the inset set in the scene.
        float w = guiTexture.pixelInset.width;
        float h = guiTexture.pixelInset.height;

        // Above 2000 px wide, the inset doubles, e.g. 100x50 becomes 200x100.
        if (Screen.width > 2000)
        {
            var newW = w * 2;
            Rect temp = guiTexture.pixelInset;
            temp.width = newW;
            guiTexture.pixelInset = temp;

            var newH = h * 2;
            Rect temp1 = guiTexture.pixelInset;
            temp1.height = newH;
            guiTexture.pixelInset = temp1;
        }

        // At 1136 or 960 wide, the inset shrinks to 95%, e.g. 100 becomes 95. The button moves to
        // viewport y 0.37.
        if (Screen.width == 1136)
        {
            var newW = w * 0.95f;
            Rect temp = guiTexture.pixelInset;
            temp.width = newW;
            guiTexture.pixelInset = temp;

            var newH = h * 0.95f;
            Rect temp1 = guiTexture.pixelInset;
            temp1.height = newH;
            guiTexture.pixelInset = temp1;

            var newY = 0.37f;
            Vector3 temp2 = transform.position;
            temp2.y = newY;
            transform.position = temp2;

        }

        if (Screen.width == 960)
        {
            var newW = w * 0.95f;
            Rect temp = guiTexture.pixelInset;
            temp.width = newW;
            guiTexture.pixelInset = temp;

            var newH = h * 0.95f;
            Rect temp1 = guiTexture.pixelInset;
            temp1.height = newH;
            guiTexture.pixelInset = temp1;

            var newY = 0.37f;
            Vector3 temp2 = transform.position;
            temp2.y = newY;
            transform.position = temp2;
        }
        
    }


    public virtual void Awake()
    {
        // Each menu load resets the shared static flags and unpauses audio at full volume.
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
        // The normal texture is set again every frame, so the tapped one shows only on the frame
        // of the tap.
        guiTexture.enabled = true;
        guiTexture.texture = simulation;

        if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
        {
            audio.Play();
            guiTexture.texture = simulation_tapped;
            inMissions = true;
            // LoadLevel finishes at the end of the frame, so the line after it still runs.
            Application.LoadLevel("missions");
            UnibillDemo.game_started = true;
        }
    }
}
