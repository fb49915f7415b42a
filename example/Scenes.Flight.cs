// The flight part of a level: the helicopter's scripts, its controls and instruments, fuel and the
// refuel pad, the HUD texts and cockpit HUD.
using UnityEngine;

public static partial class Scenes
{
    static partial void AddFlight(Flight f)
    {
        GameObject h = f.heli;
        Add<Fly_control>(h);
        GameObject rotorModel = Go("main_Rotor_model", h.transform, 0, 1.6f, 0);
        GameObject tailModel = Go("tail_Rotor_model", h.transform, 0, 1, -6);
        Add<helicopter_script>(h, s =>
        {
            s.main_Rotor_Up_model = rotorModel;
            s.main_Rotor_Down_model = tailModel;
            s.explosion_Prefab = Effect("explosion");
            s.gearSmoke_prefab = Effect("gear_smoke");
            s.low_Vrak_explosion = Effect("wreck_explosion");
        });
        GameObject bingo = Host.Prefab("bingo_fuel");
        bingo.transform.position = new Vector3(0.4f, 0.6f, 0);
        Add<GUITexture>(bingo, t => t.pixelInset = new Rect(0, 0, 200, 60));
        Add<bingo_fuel>(bingo, b => b.bingo_note = Tex("bingo_note"));
        Add<Dashboard_Gauges_Script>(h, d => d.bingo_fuel_note = bingo);
        Add<Fuel>(h);
        Add<Landing_hard>(h, l =>
        {
            l.sound_Land_Hard = SoundObject("sound_Land_Hard", h.transform);
            l.sound_Land_Hard_Gear = SoundObject("sound_Land_Hard_Gear", h.transform);
        });
        Animator animator = Add<Animator>(h);

        // Controls, from the top left.
        GameObject engine = Gui("engine_button", 0.02f, 0.85f);
        Sound(engine);
        Add<engine_button>(engine, e =>
        {
            e.Off_texture = Tex("engine_off");
            e.On_texture = Tex("engine_on");
            e.startUp_sound = SoundObject("startUp_sound", engine.transform, 5);
            e.engineSoundLoop = SoundObject("engineSoundLoop", engine.transform, 10);
        });
        GameObject hover = Gui("Hover", 0.1f, 0.85f);
        Sound(hover);
        Add<Hover>(hover, s => { s.hoverOff = Tex("hover_off"); s.hoverOn = Tex("hover_on"); });
        GameObject gearButton = Gui("gear", 0.18f, 0.85f);
        Sound(gearButton);
        Add<gear>(gearButton, g =>
        {
            g.gearOff = Tex("gear_off");
            g.gearOn = Tex("gear_on");
            g.anim = animator;
            g.sound_GearUp = SoundObject("sound_GearUp", gearButton.transform);
            g.sound_GearDown = SoundObject("sound_GearDown", gearButton.transform);
        });
        GameObject gearModel = Go("gear_model", h.transform, 0, -0.8f, 0);
        Add<Animation>(gearModel);
        Add<gear_animation>(gearModel, g =>
        {
            g.sound_GearUp = SoundObject("sound_GearUp", gearModel.transform);
            g.sound_GearDown = SoundObject("sound_GearDown", gearModel.transform);
        });
        Add<HUD_color>(Gui("HUD_color", 0.26f, 0.85f));
        Add<Calibrate_Script>(Gui("Calibrate", 0.34f, 0.85f));
        GameObject lever = Gui("paka", 0.02f, 0.2f, 60, 300);
        Add<paka>(lever);
        Add<GUI_tail_rotor>(Gui("GUI_tail_rotor", 0.02f, 0.02f));
        Add<GUI_tail_rotor_negative>(Gui("GUI_tail_rotor_negative", 0.12f, 0.02f));
        Add<start_note>(GuiCentred("start_note", 0.5f, 0.5f, 256, 256), s => s.gui = Tex("start_note"));

        // Fuel: the pad under the starting point and its button.
        GameObject pad = Zone("refuel_pad", 0, 0, 0, 20, 2, 20);
        Add<Refuel_Script>(pad, r => r.body_Collider = h);
        GameObject refuel = Gui("Refuel_button", 0.26f, 0.7f);
        Sound(refuel);
        Add<Refuel_button_script>(refuel, r => r.refuelBtn = Tex("refuel"));

        // HUD texts and the cockpit HUD.
        GameObject hud = Go("HUD", h.transform, 0, 0.5f, 3);
        Add<Text_fuel>(Text("Text_fuel", hud.transform), t => t.Text = t.GetComponent<TextMesh>());
        Add<Text_rpm>(Text("Text_rpm", hud.transform), t => t.Text = t.GetComponent<TextMesh>());
        Add<Text_vyska>(Text("Text_vyska", hud.transform), t => t.Text = t.GetComponent<TextMesh>());
        Add<Text_rychlost>(Text("Text_rychlost", hud.transform), t => t.Text = t.GetComponent<TextMesh>());
        Add<Text_vyska_napis>(Text("Text_vyska_napis", hud.transform), t => t.Text = t.GetComponent<TextMesh>());
        Add<Text_rychlost_napis>(Text("Text_rychlost_napis", hud.transform), t => t.Text = t.GetComponent<TextMesh>());
        Add<GUI_Hud>(GuiCentred("GUI_Hud", 0.5f, 0.5f, 300, 300), g => { g.hud = Tex("hud"); g.hudRed = Tex("hud_red"); });
        Add<GUI_cockpit>(hud);
        Part<hud_compass>("hud_compass", hud.transform);
        Part<hud_ladder>("hud_ladder", hud.transform);
        Go("Camera_compass", hud.transform);
        Go("Ladder_compass", hud.transform);
        Part<compass_cylinder>("compass_cylinder", hud.transform, c => { c.hudTex = Tex("compass_hud"); c.flirTex = Tex("compass_flir"); });
        Part<horizont_cylinder>("horizont_cylinder", hud.transform, c => { c.hudTex = Tex("horizon_hud"); c.flirTex = Tex("horizon_flir"); });
        Add<fpm_color>(Part<fpm>("fpm", hud.transform).gameObject);
        Part<ladder_rotation>("ladder_rotation", hud.transform, l => l.player = h);
    }
}
