/*
 * Exercises the menus, scene changes, pause and game-over flow through taps, swipes and keys on
 * the simulated host. Scene changes are checked through Application.loadedLevelName. Menu buttons
 * first load temp_scene or temp_scene_menu, and the target scene follows a few frames later. Its
 * name depends on the vehicle saved in PlayerPrefs, on Resolution_script.lowRes and on the screen
 * size. The constructor and Dispose both set lowRes to false, so each test starts in high
 * resolution and leaves it that way.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest, System.IDisposable
{
    public MenuTests()
    {
        // Runs after the base constructor has restored the scripts' statics, so this is the value
        // each test starts with.
        Resolution_script.lowRes = false;
    }

    public void Dispose() => Resolution_script.lowRes = false;

    /// <summary>A finger slides across the missions list, away from the buttons.</summary>
    static void Swipe(float dx, float dy = 0)
    {
        // The press point is on the missions list, away from its buttons. A frame between press,
        // move and lift lets each touch phase be processed on its own.
        Host.Press(new Vector2(568, 400));
        Host.Frame();
        Host.Move(new Vector2(568 + dx, 400 + dy));
        Host.Frame();
        Host.Lift();
        Host.Frame();
    }

    [Fact]
    public void StartSceneStaysPutAndSavesNoLevelsOpen()
    {
        // A stored 3 must read 0 after two seconds in the start scene, and the start scene must
        // still be loaded.
        PlayerPrefs.SetInt("Levels_open", 3);
        Load("start");
        Host.Seconds(2);

        Assert.Equal("start", Application.loadedLevelName);
        Assert.Equal(0, PlayerPrefs.GetInt("Levels_open"));
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void FreeFlightLoadsTheSavedVehicleAtTheCarrierThroughTempScene()
    {
        PlayerPrefs.SetString("vehicle", "apache");
        Load("Main_menu");
        GUITexture loading = Find("Menu_controls").guiTexture;

        // With apache saved, the free-flight tap loads temp_scene at once with the loading texture
        // shown, and three frames later Level_12_apache.
        Host.Tap("simulation_btn");
        Assert.Equal("temp_scene", Application.loadedLevelName);
        Assert.True(loading.enabled);
        Assert.Equal("loading", loading.texture.name);
        Host.Frames(3);

        Assert.Equal("Level_12_apache", Application.loadedLevelName);
        Assert.NotNull(Find("player_Helicopter"));
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void FreeFlightTakesLoScenesOnLowResOr960WideAndNothingWithoutAVehicle()
    {
        Load("Main_menu");
        GUITexture loading = Find("Menu_controls").guiTexture;
        // With no vehicle saved, the loading texture still shows, but the menu is still loaded a
        // second later.
        Host.Tap("simulation_btn");
        Host.Seconds(1);
        Assert.Equal("Main_menu", Application.loadedLevelName);
        Assert.True(loading.enabled);
        Assert.Equal("loading", loading.texture.name);

        PlayerPrefs.SetString("vehicle", "apache");
        // lowRes picks the LO_ scene. With lowRes off, a 960 by 640 screen and the LO menu lead to
        // the same scene.
        Resolution_script.lowRes = true;
        Load("Main_menu");
        Host.Tap("simulation_btn");
        Host.Frames(3);
        Assert.Equal("LO_Level_12_apache", Application.loadedLevelName);

        Resolution_script.lowRes = false;
        Host.SetScreen(960, 640);
        Load("Main_menu_LO");
        Host.Tap("simulation_btn");
        Host.Frames(3);
        Assert.Equal("LO_Level_12_apache", Application.loadedLevelName);
        Assert.Empty(Host.errors);
    }

    [Theory]
    [InlineData(2, "mission6", "uh60")]
    [InlineData(6, "mission2", "uh60")]
    [InlineData(11, "mission10", "mi24")]
    public void MissionPickedBySwipeLoadsWithItsVehicleThroughTempScene(int swipes, string scene, string vehicle)
    {
        PlayerPrefs.SetString("vehicle", "apache");
        Load("Main_menu");
        Host.Tap("missions_btn");
        Assert.Equal("missions", Application.loadedLevelName);

        // Each 200-pixel leftward swipe steps the list by one, stopping at 10, as the 11-swipe row
        // shows. The rows pair a list position with a scene and vehicle; these need not match the
        // mission number.
        for (int i = 0; i < swipes; i++) Swipe(-200);
        Assert.Equal(System.Math.Min(swipes, 10), SwipeControl_mission.currentValue);
        Host.Tap("simulation_btn");
        Assert.Equal("temp_scene", Application.loadedLevelName);
        // The saved apache has been replaced by the mission's own vehicle before temp_scene hands
        // over.
        Assert.Equal(vehicle, PlayerPrefs.GetString("vehicle"));
        Host.Frames(3);

        Assert.Equal(scene, Application.loadedLevelName);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void SwipeStepsOnlyOnLongSidewaysSwipesWithinTheList()
    {
        Load("missions");
        // A rightward swipe at the start, a 30-pixel swipe and one moving 300 vertically each
        // leave the list at 0. Two leftward swipes and one rightward then give 1, with no scene
        // change.
        Swipe(200);
        Swipe(-30);
        Swipe(-100, 300);
        Assert.Equal(0, SwipeControl_mission.currentValue);

        Swipe(-200);
        Swipe(-200);
        Swipe(200);
        Assert.Equal(1, SwipeControl_mission.currentValue);
        Assert.Equal("missions", Application.loadedLevelName);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void MenuExtrasAnswerTheirTaps()
    {
        Load("Main_menu");
        GUITexture help = Find("NOTE_help").guiTexture;
        // The help note shows on this first menu load. help_button toggles it, and a tap on the
        // note hides it after a frame.
        Assert.True(help.enabled);
        Host.Tap("help_button");
        Assert.False(help.enabled);
        Host.Tap("help_button");
        Assert.True(help.enabled);
        Host.Tap(help);
        Host.Frame();
        Assert.False(help.enabled);

        GUITexture background = Find("GUI_OtherSims_background").guiTexture;
        GUITexture briefing = Find("GUI_OtherSims_briefing").guiTexture;
        Assert.False(background.enabled || briefing.enabled);
        Host.Tap("OtherSims");
        Assert.True(background.enabled && briefing.enabled);
        Host.Tap("OtherSims");
        Assert.False(background.enabled || briefing.enabled);

        // The host records one rating popup request and the high-resolution tutorial movie, and
        // the menu stays loaded.
        Host.Tap("RateTheApp");
        Assert.Equal(1, Find("KTAppRater").GetComponent<KTAppRater>().popupRequests);
        Host.Tap("PlayMovie");
        Assert.Equal(new[] { "Tutorial_v1_HI.mp4" }, Host.playedMovies);
        Assert.Equal("Main_menu", Application.loadedLevelName);

        // Host.Load skips the frame that Load would run, so Escape is already down at the scene's
        // first update, and that frame must request quit.
        Host.Load("temp_scene_menu");
        Host.Key(KeyCode.Escape);
        Host.Frame();
        Assert.True(Host.quitRequested);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void HelpWaitsAfterTheFirstLaunchAndLowResPlaysTheLoMovie()
    {
        Load("Main_menu");
        // A second menu load shows no help note.
        Load("Main_menu");
        Assert.False(Find("NOTE_help").guiTexture.enabled);

        // lowRes is switched on after the menu loaded and still gives the LO movie, so the choice
        // is made at the tap.
        Resolution_script.lowRes = true;
        Host.Tap("PlayMovie");
        Assert.Equal(new[] { "Tutorial_v1_LO.mp4" }, Host.playedMovies);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void TempSceneMenuGoesBackToTheMenuOfTheResolution()
    {
        Load("temp_scene_menu");
        // Two frames later the temp menu scene has handed over to Main_menu, or to Main_menu_LO
        // with lowRes.
        Host.Frames(2);
        Assert.Equal("Main_menu", Application.loadedLevelName);

        Resolution_script.lowRes = true;
        Load("temp_scene_menu");
        Host.Frames(2);
        Assert.Equal("Main_menu_LO", Application.loadedLevelName);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void PauseStopsTimeAndSoundUntilResumed()
    {
        Load("Level_12_uh60");
        GUITexture resume = Find("Pause_script").guiTexture;
        AudioSource sound = Find("player_Helicopter").audio;

        // The pause icon stops time and audio and shows the resume texture. No URL opens until the
        // banner is tapped, which opens exactly one.
        Host.Tap("Pause_icon");
        Assert.Equal(0, Time.timeScale);
        Assert.True(AudioListener.pause);
        Assert.True(resume.enabled);
        Assert.Equal("resume", resume.texture.name);
        Assert.Empty(Host.openedUrls);
        Host.Tap("PauseMenu_banner");
        Assert.Contains("id000000001", Assert.Single(Host.openedUrls));

        Host.Tap(resume);
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause || resume.enabled);

        // Escape also pauses, and time is still stopped 0.2 s later; a second Escape resumes
        // within two frames.
        Host.Key(KeyCode.Escape);
        Host.Seconds(0.2f);
        Assert.Equal(0, Time.timeScale);
        Host.Key(KeyCode.Escape);
        Host.Frames(2);
        Assert.Equal(1, Time.timeScale);

        sound.Play();
        Host.Seconds(1);
        // An application pause holds the sound where it stood and pauses the game from the next
        // frame. After 3 s and the resume, the sound time matches to three decimals and its play
        // count is 2.
        Host.AppPause(true);
        float stoppedAt = sound.time;
        Host.Frame();
        Assert.Equal(0, Time.timeScale);
        Assert.True(resume.enabled);
        Host.Seconds(3);
        Host.AppPause(false);
        Assert.Equal(stoppedAt, sound.time, 3);
        Assert.Equal(2, sound.plays);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void GameOverShowsTwoSecondsAfterACrashAndItsTapReloadsTheLevelThatFliesAgain()
    {
        Load("Level_11_uh60_tutorial");
        GUITexture gameOver = Find("GUI_GameOver").guiTexture;
        // Placed 40 above the origin with the engine off; up to 300 frames run until the crash
        // flag is set.
        Find("player_Helicopter").transform.position = new Vector3(0, 40, 0);
        int frames = 0;
        while (!helicopter_script.crashedHelicopter && frames++ < 300) Host.Frame();
        Assert.True(helicopter_script.crashedHelicopter);

        // The game-over overlay must appear between 1.9 and 2.1 s after the crash.
        Host.Seconds(1.9f);
        Assert.False(gameOver.enabled);
        Host.Seconds(0.2f);
        Assert.True(gameOver.enabled);
        Assert.Equal("game_over", gameOver.texture.name);

        // Its tap goes through temp_scene back to the same tutorial level, with the crash flag
        // cleared and the overlay hidden. The reloaded aircraft climbs past 3 at lever 0.7.
        Host.Tap(gameOver);
        Assert.Equal("temp_scene", Application.loadedLevelName);
        Host.Frames(3);
        Assert.Equal("Level_11_uh60_tutorial", Application.loadedLevelName);
        Assert.False(helicopter_script.crashedHelicopter);
        Assert.False(Find("GUI_GameOver").guiTexture.enabled);
        Host.Tap("engine_button");
        Host.Seconds(3.2f);
        SetLever(0.7f);
        Host.Seconds(2);
        Assert.True(Find("player_Helicopter").transform.position.y > 3);
        Assert.Empty(Host.errors);
    }
}
