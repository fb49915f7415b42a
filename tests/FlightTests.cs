/*
 * Drives the helicopter scene through the simulated host the way a player would, with taps, held
 * buttons, lever heights and device tilt. It checks engine, rotor, attitude, hover, crash, gear,
 * HUD, fuel and refuel behaviour, reading the scripts' static fields and scene objects. Each test
 * loads a level through GameTest and then advances time with Host.Seconds or Host.Frame, so every
 * assertion reads the state after the frames that should have produced it. Two tests shrink
 * Fuel.gameLength, and Dispose puts back the value read when the class was first used.
 */
using System;
using UnityEngine;
using Xunit;

public class FlightTests : GameTest, IDisposable
{
    /// <summary>
    /// Read once, before any test here changes gameLength, so Dispose has the starting value to
    /// restore.
    /// </summary>
    static readonly int fullTank = Fuel.gameLength;

    /// <summary>
    /// xUnit calls Dispose after each test of an IDisposable class; the fuel tests set gameLength
    /// to 200 or 1000, and without this the smaller tank would carry into later tests.
    /// </summary>
    public void Dispose() => Fuel.gameLength = fullTank;

    /// <summary>
    /// A fresh GameObject.Find on every read, so after a second Load in the same test it returns
    /// the new scene's helicopter.
    /// </summary>
    static GameObject Heli => Find("player_Helicopter");
    /// <summary>
    /// Static field compared against lever heights: after the spin-up with the lever at 0.2 it
    /// reads exactly 0.2.
    /// </summary>
    static float Rotor => helicopter_script.rotor_Velocity;

    /// <summary>A finger rests on the button for the time given, then lifts.</summary>
    static void Hold(string name, float seconds)
    {
        // Presses at the centre of the button's GUITexture and keeps the finger down while time
        // passes.
        Host.Press(Host.Centre(Find(name).guiTexture));
        Host.Seconds(seconds);
        Host.Lift();
        // One more frame after the lift, so the release has gone through an update before the
        // caller asserts.
        Host.Frame();
    }

    /// <summary>Engine on at the cold start's lever, spun up, then the lever raised.</summary>
    static void StartAndRaise(float lever)
    {
        // No lever is set first, so the start happens at whatever lever height the loaded scene
        // holds; the first test shows that a lever at 0.5 blocks the start.
        Host.Tap("engine_button");
        // 3.2 s is longer than the 2.5 s after which the first test sees starting cleared and the
        // rotor at the lever value.
        Host.Seconds(3.2f);
        SetLever(lever);
    }

    /// <summary>The shortest turn from one angle to another, in degrees.</summary>
    static float Turn(float from, float to) => (float)(((to - from) % 360 + 540) % 360 - 180);

    /// <summary>
    /// Throws if the object or its TextMesh is missing, which fails the test.
    /// </summary>
    static string Text(string name) => Find(name).GetComponent<TextMesh>().text;

    [Fact]
    public void EngineSpinsUpFollowsTheLeverAndWindsDownAndTheRaisedLeverHidesItsButton()
    {
        Load("Level_12_uh60");
        GUITexture button = Find("engine_button").guiTexture;
        // With the lever at 0.5 the tap is refused: the button is hidden, the engine stays off and
        // the rotor stays at 0.
        SetLever(0.5f);
        Host.Tap(button);
        Host.Seconds(1);
        Assert.False(button.enabled);
        Assert.True(engine_button.engineOff);
        Assert.Equal(0, Rotor);

        // Lowered to 0.2, the button shows again and a tap starts the spin-up. At 1 s the rotor is
        // between 0.05 and 0.15, and by 2.5 s it has settled at the lever value of 0.2.
        SetLever(0.2f);
        Assert.True(button.enabled);
        Host.Tap(button);
        Host.Seconds(1);
        Assert.True(engine_button.starting);
        Assert.InRange(Rotor, 0.05f, 0.15f);
        Host.Seconds(1.5f);
        Assert.False(engine_button.starting);
        Assert.Equal(0.2f, Rotor);

        // With the engine running the rotor follows the lever at once (0.7 here), the button
        // hides, and a tap leaves the engine on.
        SetLever(0.7f);
        Assert.Equal(0.7f, Rotor);
        Assert.False(button.enabled);
        Host.Tap(button);
        Assert.False(engine_button.engineOff);

        // At 0.1 the button is back and a tap shuts the engine down. 0.5 s later the rotor is
        // still between 0.01 and 0.07; 1.5 s after the tap it is 0 and rotationTurningOff is
        // cleared.
        SetLever(0.1f);
        Assert.Equal(0.1f, Rotor);
        Host.Tap(button);
        Host.Seconds(0.5f);
        Assert.True(engine_button.engineOff);
        Assert.True(engine_button.rotationTurningOff);
        Assert.InRange(Rotor, 0.01f, 0.07f);
        Host.Seconds(1);
        Assert.Equal(0, Rotor);
        Assert.False(engine_button.rotationTurningOff);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void PedalsYawAndCalibratedTiltPitchesRollsAndMovesTheAircraft()
    {
        Load("Level_12_uh60");
        // Gravity tilted 30 degrees from the screen normal (0.5 and 0.866 are sin and cos of 30°).
        // Calibrate takes this pose as neutral, so later tilts are measured from it.
        Vector3 held = new Vector3(0, -0.5f, -0.866f);
        Host.Tilt(held);
        Host.Tap("Calibrate");
        Assert.True(Calibrate_Script.showNote);
        StartAndRaise(0.6f);
        Host.Seconds(6);
        Assert.InRange(Heli.rigidbody.velocity.y, 5, 8);
        Host.Tap("Hover");
        Host.Seconds(1);
        Vector3 angles = Heli.transform.eulerAngles;
        // Turn gives the signed shortest angle. From 350 to 10, (-340 % 360 + 540) % 360 - 180 =
        // 20, so a reading of 359.5 counts as half a degree off. Level means pitch and roll each
        // within 1 degree of 0.
        Assert.True(Mathf.Abs(Turn(angles.x, 0)) < 1 && Mathf.Abs(Turn(angles.z, 0)) < 1, $"level {angles}");

        // Half a second on the right pedal gives a positive y angular velocity above 0.3; 2 s
        // after release it has damped to within 0.02 of zero.
        Hold("GUI_tail_rotor", 0.5f);
        Assert.True(GUI_tail_rotor.touched);
        Assert.True(Heli.rigidbody.angularVelocity.y > 0.3f, $"yaw {Heli.rigidbody.angularVelocity}");
        Host.Seconds(2);
        Assert.InRange(Heli.rigidbody.angularVelocity.y, -0.02f, 0.02f);
        Hold("GUI_tail_rotor_negative", 1);
        Assert.True(GUI_tail_rotor_negative.touched);
        Assert.True(Heli.rigidbody.angularVelocity.y < -0.3f, $"yaw {Heli.rigidbody.angularVelocity}");

        Vector3 from = Heli.transform.position;
        // Rotating the calibrated gravity vector 8 degrees about x and z tilts the device forward
        // and sideways at once. After 6 s both pitch and roll exceed 3 degrees, and the aircraft
        // has moved over 20 units horizontally.
        Host.Tilt(Quaternion.Euler(8, 0, 8) * held);
        Host.Seconds(6);
        angles = Heli.transform.eulerAngles;
        float speed = Heli.rigidbody.velocity.magnitude;
        Vector3 moved = Heli.transform.position - from;
        Assert.True(Mathf.Abs(Turn(angles.x, 0)) > 3 && Mathf.Abs(Turn(angles.z, 0)) > 3, $"tilted {angles}");
        Assert.True(new Vector3(moved.x, 0, moved.z).magnitude > 20, $"moved {moved}");
        // Two more seconds at the same tilt: pitch, rounded to whole degrees, is unchanged, and
        // speed stays within 10% of its earlier value.
        Host.Seconds(2);
        Assert.Equal(0, Turn(angles.x, Heli.transform.eulerAngles.x), 0);
        Assert.InRange(Heli.rigidbody.velocity.magnitude, speed * 0.9f, speed * 1.1f);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void HoverHoldsHeightOnlyAboveTheGroundAndTheEngineOffAutorotatesToASoftLanding()
    {
        Load("Level_12_uh60");
        Host.Tap("engine_button");
        Host.Seconds(3.2f);
        // Tapped on the ground with the lever down, Hover does not engage; it does after 1.5 s of
        // climbing at 0.6.
        Host.Tap("Hover");
        Assert.False(Hover.hoverIsOn);
        SetLever(0.6f);
        Host.Seconds(1.5f);
        Host.Tap("Hover");
        Assert.True(Hover.hoverIsOn);
        // Height is sampled 2 s after engaging and must then stay within 0.5 of that value for 3
        // s.
        Host.Seconds(2);
        float height = Heli.transform.position.y;
        Host.Seconds(3);
        Assert.InRange(Heli.transform.position.y, height - 0.5f, height + 0.5f);

        // Moving the lever drops hover, and at 0.3 a fresh tap does not bring it back.
        SetLever(0.3f);
        Assert.False(Hover.hoverIsOn);
        Host.Tap("Hover");
        Assert.False(Hover.hoverIsOn);
        // Engine off in flight sets autorotation on the helicopter's component after one frame; 3
        // s later it rests at a height of 0.69 to 0.71 with no crash.
        Host.Tap("engine_button");
        Host.Frame();
        Assert.True(Heli.GetComponent<helicopter_script>().autorotation);
        Host.Seconds(3);
        Assert.InRange(Heli.transform.position.y, 0.69f, 0.71f);
        Assert.False(helicopter_script.crashedHelicopter);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void AHardImpactCrashesTheHelicopterAndTheReloadedLevelFliesAgain()
    {
        Load("Level_12_uh60");
        // Climbs for 6 s at 0.8, then the lever goes to 0.1. The fall must set crashedHelicopter
        // within 8 s, turn the engine off and spawn an explosion clone.
        StartAndRaise(0.8f);
        Host.Seconds(6);
        SetLever(0.1f);
        Assert.False(helicopter_script.crashedHelicopter);
        Host.Seconds(8);
        Assert.True(helicopter_script.crashedHelicopter);
        Assert.True(engine_button.engineOff);
        Assert.NotNull(Find("explosion(Clone)"));

        // Loads again in the same test with no GameTest reset in between. The reloaded scene alone
        // must let the aircraft start and pass a height of 3 one second after the lever goes up.
        Load("Level_12_uh60");
        StartAndRaise(0.8f);
        Host.Seconds(1);
        Assert.True(Heli.transform.position.y > 3, $"height {Heli.transform.position.y}");
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void GearMovesAboveOneMetreAndOnlyClicksOnTheGround()
    {
        Load("Level_12_uh60");
        gear g = Find("gear").GetComponent<gear>();
        AudioSource click = Find("gear").audio;
        // A tap on the ground plays the click, leaves gearIsOn true, sets neither animator flag
        // and plays no gear-up sound.
        Host.Tap("gear");
        Assert.Equal(1, click.plays);
        Assert.True(gear.gearIsOn);
        Assert.False(g.anim.bools["gearUp"] || g.anim.bools["gearDown"]);
        Assert.Equal(0, g.sound_GearUp.plays);

        StartAndRaise(0.6f);
        Host.Seconds(1);
        // In the air each tap toggles the gear: first up, then down, each with its own sound
        // played once. The click plays on every tap, three times in all.
        Host.Tap("gear");
        Assert.False(gear.gearIsOn);
        Assert.True(g.anim.bools["gearUp"] && !g.anim.bools["gearDown"]);
        Assert.Equal(1, g.sound_GearUp.plays);
        Host.Tap("gear");
        Assert.True(gear.gearIsOn);
        Assert.True(g.anim.bools["gearDown"] && !g.anim.bools["gearUp"]);
        Assert.Equal(1, g.sound_GearDown.plays);
        Assert.Equal(3, click.plays);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void CockpitHudReadsTheFlightInTheHudColourAndFollowsTheAircraft()
    {
        Load("Level_12_uh60");
        StartAndRaise(0.6f);
        Host.Seconds(1.5f);
        Host.Tap("Hover");
        // The first HUD_color tap sets index 2: the altitude text turns green with alpha 2, while
        // the RPM text and the compass stay hidden.
        Host.Tap("HUD_color");
        Assert.Equal(2, HUD_color.hudColor);
        Assert.Equal(new Color(0, 1, 0, 2), Find("Text_vyska").renderer.material.color);
        Assert.False(Find("Text_rpm").renderer.enabled || Find("hud_compass").renderer.enabled);

        // A view switch, a short yaw and a small tilt give a nonzero heading and pitch for the
        // instrument checks below.
        Host.Tap("Flir_script");
        Hold("GUI_tail_rotor", 0.3f);
        Host.Tilt(new Vector3(0.1f, 0.1f, -0.99f));
        Host.Seconds(0.5f);
        Transform heli = Heli.transform;
        Assert.Equal($"ALT: {Dashboard_Gauges_Script.vyskaInt} ft", Text("Text_vyska"));
        // The altitude text shows vyskaInt, which must be within 1 of the height times 3.281. The
        // speed text is the velocity magnitude times 1.9438, rounded.
        Assert.InRange(Dashboard_Gauges_Script.vyskaInt, heli.position.y * 3.281f - 1, heli.position.y * 3.281f + 1);
        Assert.Equal($"SPD: {Mathf.Round(Heli.rigidbody.velocity.magnitude * 1.9438f)} kts", Text("Text_rychlost"));
        // RPM reads 60 with the lever at 0.6, and the fuel text is red even at 100%.
        Assert.Equal("ENG RPM:  60 %", Text("Text_rpm"));
        Assert.Equal("FUEL:  100 %", Text("Text_fuel"));
        Assert.Equal(Color.red, Find("Text_fuel").renderer.material.color);
        Host.Tap("HUD_color");
        Assert.Equal(Color.yellow, Find("hud_compass").renderer.material.color);
        Host.Tap("HUD_color");
        Assert.Equal(Color.green, Find("fpm").renderer.material.color);

        Vector3 a = heli.eulerAngles;
        Assert.True(Mathf.Abs(Turn(a.y, 0)) > 5 && Mathf.Abs(Turn(a.x, 0)) > 1, $"flown {a}");
        // Compass strip offset is the heading plus 180, wrapped to 360, times 0.003, checked to
        // three decimals. For example, heading 20 gives 200 × 0.003 = 0.6.
        Assert.Equal(((a.y + 180) % 360) * 0.003f, Find("hud_compass").renderer.material.textureOffset.x, 3);
        // Checked to a tenth of a degree: the compass cylinder sits at heading minus 180, the
        // horizon at minus pitch, the fpm marker at roll, and the ladder at minus roll.
        Assert.Equal(0, Turn(a.y - 180, Find("compass_cylinder").transform.eulerAngles.y), 1);
        Assert.Equal(0, Turn(-a.x, Find("horizont_cylinder").transform.eulerAngles.x), 1);
        Assert.Equal(0, Turn(a.z, Find("fpm").transform.eulerAngles.z), 1);
        Assert.Equal(0, Turn(-a.z, Find("ladder_rotation").transform.eulerAngles.z), 1);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void FuelDrainsAboveIdleAndTheEmptyTankWindsTheRotorDownAfterTheBingoNote()
    {
        // A gameLength of 200 gives a tank small enough to empty within this test's frames.
        Fuel.gameLength = 200;
        Load("Level_12_uh60");
        Host.Tap("engine_button");
        Host.Seconds(3.2f);
        // With the lever still down after start-up, fuel holds for a second; at 0.38 it drops 20
        // to 30 points per second.
        float idle = Dashboard_Gauges_Script.fuelPercent;
        Host.Seconds(1);
        Assert.Equal(idle, Dashboard_Gauges_Script.fuelPercent);
        SetLever(0.38f);
        Host.Seconds(2);
        float burning = Dashboard_Gauges_Script.fuelPercent;
        Host.Seconds(1);
        Assert.InRange(burning - Dashboard_Gauges_Script.fuelPercent, 20, 30);

        // Runs frames until bingo is set, giving up after 500; by then fuel must be under 20.
        for (int i = 0; i < 500 && !Dashboard_Gauges_Script.bingo; i++) Host.Frame();
        Assert.True(Dashboard_Gauges_Script.fuelPercent < 20);
        GameObject note = Find("bingo_fuel(Clone)");
        Assert.True(note.guiTexture.enabled);
        // Records each distinct rotor value over 240 frames. The wind-down comes in the steps
        // 0.38, 0.1, 0.05 and 0 with nothing in between, compared as exact floats.
        var steps = new System.Collections.Generic.List<float> { Rotor };
        for (int i = 0; i < 240; i++)
        {
            Host.Frame();
            if (Rotor != steps[steps.Count - 1]) steps.Add(Rotor);
        }
        Assert.Equal(new[] { 0.38f, 0.1f, 0.05f, 0f }, steps);
        Assert.True(Fuel.emptyFuel);
        Assert.True(Dashboard_Gauges_Script.bingo);
        // 0.6 s later the bingo flag is cleared and its note destroyed.
        Host.Seconds(0.6f);
        Assert.False(Dashboard_Gauges_Script.bingo);
        Assert.Null(Find("bingo_fuel(Clone)"));
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void TheRefuelButtonOnThePadRefillsFuelAndWeapons()
    {
        Fuel.gameLength = 1000;
        Load("Level_12_apache");
        GUITexture button = Find("Refuel_button").guiTexture;
        Assert.True(button.enabled);
        // The apache level starts with the refuel button showing. After 6 s at 0.38 and then lever
        // 0.1, some fuel is burned and the aircraft is back inside the refuel collider.
        StartAndRaise(0.38f);
        Host.Seconds(6);
        SetLever(0.1f);
        Assert.True(Dashboard_Gauges_Script.fuelPercent < 95, $"fuel {Dashboard_Gauges_Script.fuelPercent}");
        Assert.True(Refuel_Script.inRefuelCollider && Refuel_Script.refuelReady);
        Assert.True(button.enabled);
        // Zeroing the guns and setting rockets and missiles to -1 makes the refill visible in
        // every counter.
        oh6_gun.bullet_amount = uh60_gun.bullet_amount = apache_gun.bullet_amount = 0;
        apache_rockets.bullet_amount = Create_missile.helfire_number = -1;
        Host.Tap(button);
        Host.Frame();
        // One tap and frame refill fuel to 100, each gun to its fixed count, and rockets and
        // missiles to their defaults.
        Assert.Equal(100, Dashboard_Gauges_Script.fuelPercent);
        Assert.Equal((2000, 2500, 1200), (oh6_gun.bullet_amount, uh60_gun.bullet_amount, apache_gun.bullet_amount));
        Assert.Equal(apache_rockets.default_amount, apache_rockets.bullet_amount);
        Assert.Equal(Create_missile.default_amount, Create_missile.helfire_number);

        // Once airborne the button hides, and a tap leaves the missile count at -1.
        SetLever(0.6f);
        Host.Seconds(1.5f);
        Assert.False(button.enabled);
        Create_missile.helfire_number = -1;
        Host.Tap(button);
        Assert.Equal(-1, Create_missile.helfire_number);

        // Moves 300 units along x, off the pad, before landing.
        Heli.transform.position += new Vector3(300, 0, 0);
        Host.Seconds(3);
        SetLever(0.1f);
        Host.Seconds(6);
        float landed = Dashboard_Gauges_Script.fuelPercent;
        // The short flight burns its own fuel only; the refill is not taken back.
        Assert.True(landed < 100 && landed > 50 && Heli.transform.position.y < 1, $"fuel {landed}");
        // On the ground at lever 0.1, fuel holds steady for 3 s.
        Host.Seconds(3);
        Assert.Equal(landed, Dashboard_Gauges_Script.fuelPercent);
        Assert.Empty(Host.errors);
    }
}
