// The menu part: the start scene, the main menu, the missions list and the two loading scenes;
// in a level, pause and game over.
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// These map scene names to builders. Main_menu and Main_menu_LO share MainMenu, and both temp
    /// scenes share Loading. A name has to be registered before Host.Load is called with it, as
    /// Program does with Main_menu.
    /// </summary>
    static void RegisterMenus()
    {
        Host.Register("start", () => Add<Resolution_script>(Go("Resolution")));
        Host.Register("Main_menu", MainMenu);
        Host.Register("Main_menu_LO", MainMenu);
        Host.Register("missions", Missions);
        Host.Register("temp_scene", Loading);
        Host.Register("temp_scene_menu", Loading);
    }

    /// <summary>
    /// MainMenu and Missions both build UnibillDemo, Menu_controls holding the loading texture, and
    /// simulation_btn in the same place and size.
    /// </summary>
    static void MainMenu()
    {
        Add<variables_reset>(Go("variables_reset"));
        Add<UnibillDemo>(Go("UnibillDemo"));
        Add<Mission1>(Go("Mission1"));
        Add<Menu_controls>(Gui("Menu_controls", 0, 0), m => m.loadingScreen = Tex("loading"));
        GameObject simulation = Gui("simulation_btn", 0.6f, 0.1f, 200, 100);
        Sound(simulation);
        Add<simulation_btn>(simulation, s => { s.simulation = Tex("simulation"); s.simulation_tapped = Tex("simulation_tapped"); });
        GameObject missions = Gui("missions_btn", 0.6f, 0.55f, 200, 100);
        Sound(missions);
        // missions_btn is filled through fields named simulation and simulation_tapped, but it
        // gets the missions textures.
        Add<missions_btn>(missions, s => { s.simulation = Tex("missions"); s.simulation_tapped = Tex("missions_tapped"); });
        Add<ControlsInfo>(Gui("ControlsInfo", 0.3f, 0.1f, 200, 100));
        // More_games_control has no components; only its name is there.
        Go("More_games_control");
        Add<OtherSims>(Gui("OtherSims", 0.05f, 0.05f, 100, 50), o =>
        {
            o.guiFreeFlight = Tex("other_sims");
            o.guiFreeFlight_tapped = Tex("other_sims_tapped");
            // o is the component, so o.transform makes the click sound a child of the OtherSims
            // object.
            o.click = SoundObject("click", o.transform);
        });
        Add<GUI_OtherSims_background>(GuiCentred("GUI_OtherSims_background", 0.5f, 0.5f, 600, 438), g => g.tex = Tex("other_sims_background"));
        Add<GUI_OtherSims_briefing>(GuiCentred("GUI_OtherSims_briefing", 0.5f, 0.6f, 400, 100), g => g.tex = Tex("other_sims_briefing"));
        Add<OtherSims_ApacheInfo>(Gui("OtherSims_ApacheInfo", 0.37f, 0.4f, 120, 60), o => o.btn = Tex("apache_info"));
        Add<OtherSims_BlackSharkInfo>(Gui("OtherSims_BlackSharkInfo", 0.37f, 0.25f, 120, 60), o => o.btn = Tex("black_shark_info"));
        // The help button takes the top-right spot, 0.92 by 0.85, which Pause_icon uses in a
        // level.
        Add<help_button>(Gui("help_button", 0.92f, 0.85f), b => b.Icon = Tex("help"));
        Add<NOTE_help>(GuiCentred("NOTE_help", 0.3f, 0.5f, 300, 300), n => n.tex = Tex("help_note"));
        Add<RateTheApp>(Gui("RateTheApp", 0.84f, 0.85f), r => { r.rateIcon = Tex("rate"); r.rateIconTapped = Tex("rate_tapped"); });
        Add<KTAppRater>(Go("KTAppRater"));
        GameObject movie = Gui("PlayMovie", 0.76f, 0.85f);
        Sound(movie);
        Add<PlayMovie>(movie, p => p.tutorialGUI = Tex("tutorial_movie"));
        Add<menu_pruh>(Gui("menu_pruh", 0, 0.95f, 1136, 32));
    }

    static void Missions()
    {
        Add<UnibillDemo>(Go("UnibillDemo"));
        Add<Menu_controls>(Gui("Menu_controls", 0, 0), m => m.loadingScreen = Tex("loading"));
        GameObject simulation = Gui("simulation_btn", 0.6f, 0.1f, 200, 100);
        Sound(simulation);
        // In the missions list the same button gets the fly textures instead of the simulation
        // ones.
        Add<simulation_btn>(simulation, s => { s.simulation = Tex("fly"); s.simulation_tapped = Tex("fly_tapped"); });
        Add<SwipeControl_mission>(Go("SwipeControl_mission"));
    }

    static void Loading()
    {
        // l.guiTexture is the GUITexture that Gui created, so the loading image shows the same
        // texture Menu_controls is given.
        Add<Loading_img>(Gui("Loading_img", 0, 0), l => l.guiTexture.texture = Tex("loading"));
        Add<Temp_scene_loader>(Go("Temp_scene_loader"));
    }

    static partial void AddPause(Flight f)
    {
        // Of the Flight it is passed, only f.heli is used here.
        Add<Pause_icon>(Gui("Pause_icon", 0.92f, 0.85f), p => p.pauseIcon = Tex("pause_icon"));
        // All three scripts are filled through a field named guiResume, each with a different
        // texture: resume, pause_menu and banner.
        Add<Pause_script>(GuiCentred("Pause_script", 0.5f, 0.5f, 200, 90), p => p.guiResume = Tex("resume"));
        Add<PauseMenu_script>(Gui("PauseMenu", 0.5f, 0.5f), p => p.guiResume = Tex("pause_menu"));
        Add<PauseMenu_banner>(Gui("PauseMenu_banner", 0.5f, 0.3f, 256, 256), p => p.guiResume = Tex("banner"));
        Add<SoundScript>(f.heli, s => s.helicopterSound = f.heli.audio);
        // GameObject.Find returns only active objects, so packa stays null unless the lever named
        // paka already exists and is active at this point.
        Add<disable_renderer>(Go("disable_renderer"), d => d.packa = GameObject.Find("paka"));
        GameObject reklama = Go("reklama");
        // reklama is a bare object, handed to the game-over script alongside its texture.
        Add<GUI_GameOver>(GuiCentred("GUI_GameOver", 0.5f, 0.5f, 400, 200), g => { g.gameOverTexture = Tex("game_over"); g.reklama = reklama; });
    }
}
