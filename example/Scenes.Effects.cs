// The effects part of a level: rotor dust and smoke, the blurred rotor, the shadow, lights and sun,
// radio chatter, texts placed by screen size, the water, and objects that remove themselves.
// Start_move is left out: nothing in the game receives its StartMove message, so each level would
// log the engine's missing-receiver error 3 s in.
using UnityEngine;

public static partial class Scenes
{
    static partial void AddEffects(Flight f)
    {
        GameObject h = f.heli;
        GameObject dust = Go("rotor_dust", h.transform, 0, -1, 0);
        Add<Kour_vrtule>(dust, k => k.kour = Add<ParticleEmitter>(dust));
        GameObject smoke = Go("Kour", null, 60, 0, 80);
        Add<Kour_script>(smoke, k => k.kour = Add<ParticleEmitter>(smoke));
        GameObject blur = Go("vrtule_fast", h.transform, 0, 1.6f, 0);
        Add<Renderer>(blur);
        Add<vrtule_fast>(blur);
        GameObject shadow = Go("heli_shadow", h.transform, 0, -1, 0);
        Add<Renderer>(shadow);
        Add<ShadowOff>(Go("ShadowOff"), s => s.shadow = shadow);
        Add<NoRotation>(Go("NoRotation", h.transform));
        Add<layerCullDistances>(f.cockpitCamera);

        GameObject pulse = Go("Light_Pulse", null, 10, 5, 40);
        Add<Light>(pulse);
        Add<Light_Pulse_Script>(pulse);
        GameObject sun = Go("Sun", null, 0, 500, 0);
        Add<Light>(sun);
        Add<Sun_rotate>(sun);
        Add<Rotate_object>(Go("radar", null, 30, 12, -40));

        GameObject chatter1 = Go("radio_chatter_1", h.transform);
        AudioClip clip1 = Host.Clip("chatter_1", 10);
        Add<AudioSource>(chatter1, a => a.clip = clip1);
        Add<chatter_1>(chatter1, c => { c.clip1 = clip1; c.clip2 = Host.Clip("chatter_2", 12); });
        GameObject chatter2 = Go("radio_chatter_2", h.transform);
        Sound(chatter2, 8);
        Add<chatter_2>(chatter2, c => c.audio1 = chatter1.audio);

        GameObject texts = Go("Text_switch");
        Text("Text", texts.transform);
        Text("Text_LO", texts.transform);
        Add<Text_switch>(texts);
        Add<Text_placement>(Text("Text_placement", null));
        Add<ThankYou>(GuiCentred("ThankYou", 0.5f, 0.5f, 400, 200));

        // The water: the helicopter's own body entering it is a landing on water.
        Add<collider_reka>(Zone("water", -300, 0, -300, 200, 2, 200), c => c.player_Helicopter = h);

        // A tank wreck whose fire goes out once it rests, and objects that remove themselves.
        GameObject tank = Go("tank", null, -100, 1, 100);
        Add<Rigidbody>(tank, r => r.mass = 30000);
        Box(tank, 4, 2, 6);
        GameObject fire = Go("tank_particle", tank.transform, 0, 1, 0);
        Add<ParticleEmitter>(fire);
        Add<tank_particle_stop>(tank, t => t.particle = fire);
        Add<Prefab_destroy>(Go("debris", null, -100, 0, 120));
        GameObject reload = Go("Reload_delay", null, 0, 0, 20);
        Add<ParticleEmitter>(Go("reload_smoke", reload.transform));
        Add<Reload_delay>(reload, r => r.detachChildren = true);
    }
}
