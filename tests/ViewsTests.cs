/*
 * Drives the view controls of several helicopter levels through simulated taps, drags, tilts and
 * frames, then checks the game's static flags, renderers, cameras and lighting after each step.
 * The view button cycles through third person, cockpit and FLIR. The tests cover the FLIR buttons,
 * the outside camera orbit, the FLIR look limits, the states that silence the view button, and the
 * minimap. Each test ends by asserting that Host recorded no errors.
 */
using UnityEngine;
using Xunit;

public class ViewsTests : GameTest
{
    /// <summary>
    /// A view counts as shown when its GUITexture is enabled.
    /// </summary>
    static bool Shown(string name) => Find(name).guiTexture.enabled;

    static void Drag(Vector2 from, Vector2 by)
    {
        // Each input change gets its own frame, so the game sees the press, the moved position and
        // the release in separate updates.
        Host.Press(from);
        Host.Frame();
        Host.Move(new Vector2(from.x + by.x, from.y + by.y));
        Host.Frame();
        Host.Lift();
        Host.Frame();
    }

    [Fact]
    public void ViewButtonCyclesThirdCockpitFlirAndTheFlirButtonsWork()
    {
        Load("Level_12_apache");
        Renderer rpm = Find("Text_rpm").renderer, compass = Find("compass_cylinder").renderer;
        Material body = Find("body_model").renderer.material;
        Camera flir = Find("Flir_camera").camera;
        // The level starts in third person: the map icon is shown, and the rpm text, compass and
        // field-of-view button are hidden.
        Assert.True(Flir_script.inThird && Shown("Map_Icon"));
        Assert.False(rpm.enabled || compass.enabled || Shown("Flir_fov"));

        Host.Tap("Flir_script");
        Assert.True(Flir_script.inCockpit && rpm.enabled && compass.enabled);
        Assert.Equal("compass_hud", compass.material.mainTexture.name);
        Assert.False(Shown("Map_Icon"));

        // The second tap enters FLIR. The 25 frames run before checking for the FLIR compass
        // texture, hidden rpm text, ambient red above 0.3 and body red at 0.1.
        Host.Tap("Flir_script");
        Host.Frames(25);
        Assert.True(Flir_script.inFlir && compass.enabled && Shown("Flir_fov") && Shown("DTV_script") && Shown("GUI_FLIR_heading_frame"));
        Assert.Equal("compass_flir", compass.material.mainTexture.name);
        Assert.False(rpm.enabled);
        Assert.True(RenderSettings.ambientLight.r > 0.3f, $"ambient {RenderSettings.ambientLight.r}");
        Assert.Equal(0.1f, body.color.r, 3);

        // The field-of-view button toggles the FLIR camera between 20 and 60 degrees. The DTV
        // button toggles body red between 0.6 and 0.1, and the hot label stays hidden while DTV is
        // on.
        Host.Tap("Flir_fov");
        Assert.Equal(20, flir.fieldOfView);
        Host.Tap("Flir_fov");
        Assert.Equal(60, flir.fieldOfView);
        Host.Tap("DTV_script");
        Assert.True(DTV_script.dtvOn);
        Assert.Equal(0.6f, body.color.r, 3);
        Assert.False(Shown("bHot_napis"));
        Host.Tap("DTV_script");
        Assert.Equal(0.1f, body.color.r, 3);

        // Holding this tilt for one second turns the FLIR camera to a local yaw of 140 degrees.
        Host.Tilt(new Vector3(0.5f, 0, -0.87f));
        Host.Seconds(1);
        Assert.Equal(140, flir.transform.localRotation.eulerAngles.y, 1);

        // The third tap returns to third person, restoring ambient red 0.15 and body red 0.6 and
        // hiding both FLIR buttons.
        Host.Tap("Flir_script");
        Assert.True(Flir_script.inThird);
        Assert.Equal(0.15f, RenderSettings.ambientLight.r, 3);
        Assert.Equal(0.6f, body.color.r, 3);
        Assert.False(Shown("Flir_fov") || Shown("DTV_script"));
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void GunViewButtonTogglesItsCameraAndADragOrbitsTheOutsideCamera()
    {
        Load("Level_12_uh60");
        GameObject gunCamera = Find("Flir_script_gun").GetComponent<Flir_script_gun>().GunCamera;
        Transform outside = Find("Outside_camera").transform, heli = Find("player_Helicopter").transform;
        Assert.False(gunCamera.active);

        Host.Tap("Flir_script_gun");
        Assert.True(Flir_script_gun.inGun && gunCamera.active);
        Assert.Equal(heli.position, gunCamera.transform.position);
        Host.Tap("Flir_script_gun");
        Assert.False(gunCamera.active);

        // The engine, a wait and a lever of 0.7 lift the helicopter above height 3. The outside
        // camera trails exactly 10 units behind on z.
        Host.Tap("engine_button");
        Host.Seconds(3.2f);
        SetLever(0.7f);
        Host.Seconds(2);
        Assert.True(heli.position.y > 3);
        Assert.Equal(new Vector3(0, 0, -10), outside.position - heli.position);

        // Dragging 100 right and 50 down gives yaw 50 and pitch 12 while the camera stays 10 units
        // away, so a drag orbits at a fixed radius.
        Drag(new Vector2(700, 60), new Vector2(100, -50));
        Assert.Equal(50, outside.eulerAngles.y, 1);
        Assert.Equal(12, outside.eulerAngles.x, 1);
        Assert.Equal(10, Vector3.Distance(outside.position, heli.position), 2);
        // Drags far past any range show the pitch clamp: 1000 down stops at 80, and 1000 up stops
        // at 340, which is how eulerAngles reports -20.
        Drag(new Vector2(700, 60), new Vector2(0, -1000));
        Assert.Equal(80, outside.eulerAngles.x, 1);
        Drag(new Vector2(700, 60), new Vector2(0, 1000));
        Assert.Equal(340, outside.eulerAngles.x, 1);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void FlirLookKeepsWithinTheVehiclesLimits()
    {
        Load("Level_12_oh6");
        Host.Tap("Flir_script");
        Host.Tap("Flir_script");
        Transform flir = Find("Flir_camera").transform;

        // A full tilt for one second pins rotationX at -50 and rotationY at -40; the opposite tilt
        // pins them at -130 and 10. The camera's yaw of 230 is -130 wrapped into 0 to 360.
        Host.Tilt(new Vector3(1, 1, 0));
        Host.Seconds(1);
        Assert.Equal(-50, MouseLook.rotationX, 1);
        Assert.Equal(-40, MouseLook.rotationY, 1);
        Host.Tilt(new Vector3(-1, -1, 0));
        Host.Seconds(1);
        Assert.Equal(-130, MouseLook.rotationX, 1);
        Assert.Equal(10, MouseLook.rotationY, 1);
        Assert.Equal(230, flir.localRotation.eulerAngles.y, 1);
        Assert.Empty(Host.errors);
    }

    [Theory]
    [InlineData("paused")]
    [InlineData("crashed")]
    [InlineData("FLIR tutorial")]
    public void ViewButtonIsHiddenAndDeafWhile(string state)
    {
        Load("Level_12_uh60");
        // Each case sets up one state: pausing, lifting the helicopter to height 40, or raising
        // the static tutorial flag.
        if (state == "paused") Host.Tap("Pause_icon");
        if (state == "crashed") Find("player_Helicopter").transform.position = new Vector3(0, 40, 0);
        if (state == "FLIR tutorial") GUI_FLIR_tutorial.pause_camera_switch = true;
        // The finally block resets the static tutorial flag even when an assertion fails, so later
        // tests start without it.
        try
        {
            // After four seconds the view button must be hidden, and a tap on it must leave the
            // view in third person.
            Host.Seconds(4);
            Assert.False(Shown("Flir_script"));
            Host.Tap("Flir_script");
            Assert.True(Flir_script.inThird);
            Assert.False(Flir_script.inCockpit || Flir_script.inFlir);
        }
        finally { GUI_FLIR_tutorial.pause_camera_switch = false; }
        // In the crashed case, this confirms the setup really crashed the helicopter, so the
        // earlier checks ran in that state.
        Assert.True(state != "crashed" || helicopter_script.crashedHelicopter);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void MapIconOpensTheMapZoomStepsWithinLimitsAndARestingTouchClosesIt()
    {
        Load("Level_12_uh60");
        GameObject minimap = Find("Map_script").GetComponent<Map_script>().camera_map;
        Camera mapCamera = minimap.camera;
        Assert.False(minimap.active || Shown("Map_overlay") || Shown("map_zoom_in"));

        Host.Tap("Map_Icon");
        Assert.True(Map_script.showMap && minimap.active && Shown("Map_overlay") && Shown("map_zoom_in") && Shown("map_zoom_out"));
        // Repeated taps end at orthographic sizes 500 and 5500, which this test holds as the zoom
        // bounds.
        for (int i = 0; i < 4; i++) Host.Tap("map_zoom_in");
        Assert.Equal(500, mapCamera.orthographicSize);
        for (int i = 0; i < 11; i++) Host.Tap("map_zoom_out");
        Assert.Equal(5500, mapCamera.orthographicSize);

        Transform heli = Find("player_Helicopter").transform;
        // With the helicopter at (120, 1, -80) and yaw 30, one frame puts the arrow at height 500,
        // its camera at 600 and the map camera at 1000, all above the same x and z.
        heli.position = new Vector3(120, 1, -80);
        heli.eulerAngles = new Vector3(0, 30, 0);
        Host.Frame();
        Transform arrow = Find("Sipka").transform, arrowCamera = Find("Sipka_camera").transform;
        Assert.Equal(new Vector3(120, 500, -80), arrow.position);
        Assert.Equal(30, arrow.eulerAngles.y, 1);
        Assert.Equal(new Vector3(120, 600, -80), arrowCamera.position);
        Assert.Equal(new Vector3(120, 1000, -80), minimap.transform.position);
        Assert.Equal(30, minimap.transform.eulerAngles.y, 1);

        // A touch resting on the overlay for two frames before lifting closes the map and hides
        // its zoom buttons.
        Host.Press(Host.Centre(Find("Map_overlay").guiTexture));
        Host.Frames(2);
        Host.Lift();
        Host.Frame();
        Assert.False(Map_script.showMap || minimap.active || Shown("map_zoom_in"));
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void MapHidesOutsideTheThirdViewAndItsZoomWhilePaused()
    {
        Load("Level_12_uh60");
        GameObject minimap = Find("Map_script").GetComponent<Map_script>().camera_map;
        Host.Tap("Map_Icon");
        // Pausing with the map open hides the zoom buttons and the map camera; tapping
        // Pause_script brings them back.
        Host.Tap("Pause_icon");
        Host.Frames(10);
        Assert.False(Shown("map_zoom_in") || Shown("map_zoom_out") || minimap.active);

        Host.Tap("Pause_script");
        Host.Frames(10);
        Assert.True(Shown("map_zoom_in") && minimap.active);
        // Leaving third view hides the icon, overlay, zoom buttons and camera, yet a tap on the
        // hidden icon still sets showMap.
        Host.Tap("Flir_script");
        Assert.False(Shown("Map_Icon") || Shown("Map_overlay") || Shown("map_zoom_in") || minimap.active);
        Host.Tap("Map_Icon");
        Assert.True(Map_script.showMap);
        Assert.Empty(Host.errors);
    }
}
