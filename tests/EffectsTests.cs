/*
 * Flies the helicopter in the Level_12_uh60 scene and checks effects and saved achievements:
 * landing grades, refuelling, water landings, crashes, rotor dust, blurred rotor, shadow, timed
 * spawns, lights, camera cull distances and texts chosen by screen size. Climb, Hold and Descend
 * steer only through SetLever, choosing each lever value from the helicopter's current height Y
 * and vertical speed Vy. Drop teleports the helicopter to start a fall from rest. Static game
 * state such as fuelPercent, crashedHelicopter and Prefab_destroy.movable is read or set directly.
 * PlayerPrefs and the screen size are set before Load, so the scene starts with them.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectsTests : GameTest
{
    // The lever down but the rotor still over 0.35, so fuel burns and there is no lift.
    const float Off = 0.36f;

    static GameObject Heli => Find("player_Helicopter");
    static float Y => Heli.transform.position.y;
    static float Vy => Heli.rigidbody.velocity.y;
    /// <summary>
    /// Counts how often the AudioSource on the named object has played.
    /// </summary>
    static int Plays(string name) => Find(name).audio.plays;

    /// <summary>Lever up until the climb would coast to the height, then down until the top.</summary>
    static void Climb(float height)
    {
        // 19.62 is 2 × 9.81, so Vy²/19.62 is the height gained coasting up against gravity alone.
        // With Y = 10 and Vy = 6 that gives 10 + 36/19.62 ≈ 11.8 < 13, so the lever stays at 0.99.
        // The loop stops once the helicopter is within one unit of the height and no longer
        // rising, or after 500 calls.
        for (int i = 0; i < 500 && !(Y > height - 1 && Vy <= 0); i++) SetLever(Y + Vy * Vy / 19.62f < height ? 0.99f : Off);
    }

    /// <summary>Holds about this height a while, burning fuel.</summary>
    static void Hold(float height, float seconds)
    {
        // Predicts the height half a second ahead (Y + Vy·0.5), so with Y = 12.5 and Vy = 0.4 it
        // gives 12.7 < 13 and lever 0.7. The loop count seconds / 0.04 treats each SetLever call
        // as a 0.04 s step.
        for (int i = 0; i < seconds / 0.04f; i++) SetLever(Y + Vy * 0.5f < height ? 0.7f : Off);
    }

    /// <summary>Sinks at about this speed to the ground, then the lever down.</summary>
    static void Descend(float speed)
    {
        // The lever stays at Off while sinking slower than speed and goes to 0.99 to brake once
        // faster. With speed 5.5, Vy = -3 gives Off and Vy = -6 gives 0.99. The loop ends at 0.75
        // units height or after 500 calls.
        for (int i = 0; i < 500 && Y > 0.75f; i++) SetLever(Vy > -speed ? Off : 0.99f);
        SetLever(Off);
        Host.Seconds(0.5f);
    }

    static void Drop(float x, float y, float z)
    {
        Heli.transform.position = new Vector3(x, y, z);
        Heli.rigidbody.velocity = Vector3.zero;
    }

    [Fact]
    public void LandingGradesAreSavedOnceEachWithTheAchievementSound()
    {
        Load("Level_12_uh60");
        Landing_hard landing = Heli.GetComponent<Landing_hard>();
        Host.Tap("engine_button");
        Host.Seconds(4);

        // A hard landing with the tank still at 99 % or more earns nothing.
        Climb(13);
        // Hard landing at about 5.5 per second. The gear sound plays, but no achievement is earned
        // while fuel is still at 99 % or more.
        Descend(5.5f);
        Assert.True(Dashboard_Gauges_Script.fuelPercent >= 99);
        Assert.Equal(0, Plays("_Achievements"));
        Assert.Equal(1, landing.sound_Land_Hard_Gear.plays);

        Climb(13);
        // Hovering 18 seconds burns the tank below 99 %, so the landings that follow can earn
        // grades.
        Hold(13, 18);
        Assert.True(Dashboard_Gauges_Script.fuelPercent < 99);
        Descend(11);
        Assert.Equal(1, PlayerPrefs.GetInt("landing"));
        Assert.Equal(1, Plays("_Achievements"));

        Climb(13);
        Descend(5.5f);
        Assert.Equal(1, PlayerPrefs.GetInt("landing_hard"));
        Assert.Equal(2, Plays("_Achievements"));
        // The gear sound count goes from 1 to 3 over the 11 and 5.5 landings.
        Assert.Equal(3, landing.sound_Land_Hard_Gear.plays);

        Climb(13);
        Descend(2);
        Assert.Equal(1, PlayerPrefs.GetInt("landing_perfect"));
        Assert.Equal(3, Plays("_Achievements"));
        Assert.Equal(1, landing.sound_Land_Hard.plays);

        Climb(13);
        Descend(2);
        // A second perfect landing adds no achievement, because each grade is saved once.
        Assert.Equal(3, Plays("_Achievements"));
        Assert.False(helicopter_script.crashedHelicopter);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void WaterLandingFirstRefuelAndCrashesAreSavedOnce()
    {
        // Starting at 4 lets the crash below show up as exactly one increment, to 5.
        PlayerPrefs.SetInt("carrier_crashes", 4);
        Load("Level_12_uh60");

        Host.Tap("Refuel_button");
        // The second tap must not save refuel again or play a second achievement sound.
        Host.Tap("Refuel_button");
        Assert.Equal(1, PlayerPrefs.GetInt("refuel"));
        Assert.Equal(1, Plays("_Achievements"));

        Drop(-300, 9, -300);
        Host.Seconds(2);
        // A second drop onto the water leaves land_on_water at 1 and adds no sound.
        Drop(-300, 9, -300);
        Host.Seconds(2);
        Assert.Equal(1, PlayerPrefs.GetInt("land_on_water"));
        Assert.Equal(2, Plays("_Achievements"));

        // A drop from 40 units with no lift counts as a crash. After it the achievement count
        // stays at 2, so a crash earns none.
        Drop(0, 40, 100);
        Host.Seconds(4);
        Assert.True(helicopter_script.crashedHelicopter);
        Host.Seconds(3);
        Assert.Equal(5, PlayerPrefs.GetInt("carrier_crashes"));
        Assert.Equal(2, Plays("_Achievements"));
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void RotorDustBlurredRotorAndShadowFollowTheFlight()
    {
        Load("Level_12_uh60");
        ParticleEmitter dust = Find("rotor_dust").GetComponent<ParticleEmitter>();
        Renderer blur = Find("vrtule_fast").renderer;
        GameObject shadow = Find("ShadowOff").GetComponent<ShadowOff>().shadow;
        AudioSource chatter = Find("radio_chatter_1").audio;
        Assert.False(dust.emit);
        Assert.True(shadow.active);
        Assert.Equal(0, chatter.volume);

        Host.Tap("engine_button");
        Host.Seconds(1);
        Assert.True(dust.emit);
        Host.Seconds(3);
        Assert.False(blur.enabled);
        SetLever(0.4f);
        Assert.True(blur.enabled);
        Host.Tap("Flir_script");
        // The first Flir_script tap sets the radio chatter to 0.252. Later taps turn the blurred
        // rotor off and on again.
        Assert.Equal(0.252f, chatter.volume);
        Host.Tap("Flir_script");
        Assert.False(blur.enabled);
        Host.Tap("Flir_script");
        Assert.True(blur.enabled);

        Climb(21);
        // At 21 units the shadow is hidden and the dust stops.
        Assert.False(shadow.active);
        Assert.False(dust.emit);
        SetLever(0.5f);
        Assert.False(blur.enabled);
        Descend(5);
        Assert.True(shadow.active);

        SetLever(0.3f);
        // With the lever at 0.3, the engine button turns the engine off, and after four seconds
        // there is no dust.
        Host.Tap("engine_button");
        Host.Seconds(4);
        Assert.False(dust.emit);
        Assert.Empty(Host.errors);
    }

    /// <summary>
    /// Counts each StartMove message that reaches the mover object, beside the Start_move component
    /// added in the test.
    /// </summary>
    class MoveReceiver : MonoBehaviour
    {
        public int moves;
        void StartMove() => moves++;
    }

    [Fact]
    public void TimedEffectsComeAndGoOnTime()
    {
        Load("Level_12_uh60");
        var mover = new GameObject("mover");
        mover.AddComponent<Start_move>();
        MoveReceiver receiver = mover.AddComponent<MoveReceiver>();
        GameObject tank = Find("tank");
        // The tank is moved to (-100, 30, 100) before any time passes.
        tank.transform.position = new Vector3(-100, 30, 100);
        GUITexture thanks = Find("ThankYou").guiTexture;
        // The warning a launched rocket leaves, as rocket_destroy spawns it.
        UnityEngine.Object.Instantiate(Host.objects.Single(o => o.isAsset && o.name == "incoming_note"));
        AudioSource chatter2 = Find("radio_chatter_2").audio;
        Assert.False(thanks.enabled);

        // The timed checks below run at cumulative times: 1.5, 2.5, 3.5, 4.5, 7.5, 10.5, 12, 14.5
        // and 15.5 seconds after load.
        Host.Seconds(1.5f);
        Assert.Null(Find("Reload_delay"));
        Assert.NotNull(Find("reload_smoke"));
        // movable is set for the stretch when tank_particle and debris must appear and go, and is
        // cleared at 12 s.
        Prefab_destroy.movable = true;
        Host.Seconds(1);
        Assert.True(thanks.enabled);
        Assert.NotNull(Find("tank_particle"));
        Assert.Equal(0, receiver.moves);
        Host.Seconds(1);
        Assert.Equal(1, receiver.moves);
        Host.Seconds(1);
        Assert.Null(Find("tank_particle"));
        Host.Seconds(3);
        Assert.False(thanks.enabled);
        Assert.Equal(0, chatter2.plays);
        Host.Seconds(3);
        Assert.Equal(1, chatter2.plays);
        Assert.NotNull(Find("debris"));
        Host.Seconds(1.5f);
        Prefab_destroy.movable = false;
        Assert.Null(Find("debris"));
        Host.Seconds(2.5f);
        Assert.NotNull(Find("incoming_note(Clone)"));
        Host.Seconds(1);
        Assert.Null(Find("incoming_note(Clone)"));

        ParticleEmitter smoke = Find("Kour").GetComponent<ParticleEmitter>();
        // The Kour smoke emits at 79.5 s and has stopped by 80.5 s. StartMove still arrived only
        // once.
        Host.Seconds(64);
        Assert.True(smoke.emit);
        Host.Seconds(1);
        Assert.False(smoke.emit);
        Assert.Equal(1, receiver.moves);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void LightsSunAndTurningObjectsFollowTheirRules()
    {
        Load("Level_12_uh60");
        Heli.transform.rotation = Quaternion.Euler(0, 40, 0);
        Light pulse = Find("Light_Pulse").GetComponent<Light>();
        float min = 1, max = -1;
        // Over 160 frames the pulse light's intensity spans -1.5 to 0.5.
        for (int i = 0; i < 160; i++)
        {
            Host.Frame();
            min = Math.Min(min, pulse.intensity);
            max = Math.Max(max, pulse.intensity);
        }
        Assert.Equal(-1.5f, min, 2);
        Assert.Equal(0.5f, max, 2);
        // The sun's rotation y component mirrors the helicopter's, sign flipped.
        Assert.Equal(-Heli.transform.rotation.y, Find("Sun").transform.rotation.y, 3);
        Assert.Equal(80.5f, Find("radar").transform.eulerAngles.y, 1);

        Heli.transform.rotation = Quaternion.Euler(15, 40, 10);
        Host.Frame();
        Quaternion level = Find("NoRotation").transform.rotation;
        // After the helicopter tilts, NoRotation keeps zero x and z quaternion components.
        Assert.Equal(0, level.x, 4);
        Assert.Equal(0, level.z, 4);

        float[] cull = Find("Cockpit_camera").camera.layerCullDistances;
        Assert.Equal(new[] { 500f, 500, 500, 500 }, new[] { cull[24], cull[29], cull[30], cull[31] });
        // Layers 24, 29, 30 and 31 each hold 500, and the sum of 2000 shows every other layer is
        // 0.
        Assert.Equal(2000, cull.Sum());
        Assert.Empty(Host.errors);
    }

    [Theory]
    [InlineData(1136, 640, true, 10)]
    [InlineData(960, 640, false, 10)]
    [InlineData(1280, 800, true, 5)]
    [InlineData(1280, 720, true, 10)]
    [InlineData(2560, 1600, true, 5)]
    public void TextsFollowTheScreenSize(int width, int height, bool hi, float x)
    {
        // The screen is set before Load, so the texts are chosen when the scene starts. Only
        // 960×640 shows Text_LO. 1280×800 and 2560×1600 put Text_placement at x 5.
        Host.SetScreen(width, height);
        Load("Level_12_uh60");
        Transform texts = Find("Text_switch").transform;
        Assert.Equal(hi, texts.Find("Text").gameObject.active);
        Assert.Equal(!hi, texts.Find("Text_LO").gameObject.active);
        Assert.Equal(x, Find("Text_placement").transform.position.x);
        Assert.Empty(Host.errors);
    }
}
