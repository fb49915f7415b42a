/*
 * Exercises the player's weapons and the enemy launchers across several helicopter levels. It taps
 * or holds GUI buttons, steps frames, and counts the resulting live clones, static ammunition
 * counters, audio plays and HUD text. Hold is the shared driver for a held trigger: it gathers
 * every bullet seen during the hold and for 30 frames after, so each distinct bullet is counted
 * once. Several tests reach FLIR with two taps of the view button before aiming or showing
 * rockets.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class WeaponsTests : GameTest
{
    /// <summary>
    /// Only objects still in the scene count, so destroyed clones drop out of later checks.
    /// </summary>
    static List<GameObject> Live(string name) => Host.objects.Where(o => o.inScene && o.name == name).ToList();

    static string Text(string name) => Find(name).GetComponent<TextMesh>().text;

    static void ToFlir()
    {
        Host.Tap("Flir_script");
        Host.Tap("Flir_script");
    }

    /// <summary>
    /// Any vehicle name other than uh60 or oh6 reads the apache counter.
    /// </summary>
    static int Rounds(string vehicle) =>
        vehicle == "uh60" ? uh60_gun.bullet_amount : vehicle == "oh6" ? oh6_gun.bullet_amount : apache_gun.bullet_amount;

    /// <summary>
    /// Rests a finger on the button for the frames and lets 30 more pass: the bullets that show,
    /// with their last place, and the gun's shots when the finger lifted.
    /// </summary>
    static Dictionary<GameObject, Vector3> Hold(string button, int frames, string gun, out int shotsAtLift)
    {
        var bullets = new Dictionary<GameObject, Vector3>();
        shotsAtLift = 0;
        Host.Press(Host.Centre(Find(button).guiTexture));
        for (int i = 0; i < frames + 30; i++)
        {
            // The finger lifts at index frames, before that frame runs, so shotsAtLift counts the
            // shots from exactly that many held frames. The 30 frames after show whether firing
            // stops.
            if (i == frames)
            {
                Host.Lift();
                shotsAtLift = Find(gun).audio.plays;
            }
            Host.Frame();
            // Keying by object records each bullet once however long it lives, and each frame
            // overwrites its entry, so the last place is kept.
            foreach (GameObject b in Live("bullet(Clone)")) bullets[b] = b.transform.position;
        }
        return bullets;
    }

    [Theory]
    [InlineData("apache", "GUI_gun", "apache_gun", "Text_gun", 50)]
    [InlineData("uh60", "GUI_gun_UH60", "uh60_gun", "Text_gun_uh60", 4)]
    [InlineData("oh6", "GUI_gun", "oh6_gun", "Text_gun_oh6", 4)]
    public void HoldingTheGunButtonFiresAtTheGunsRateTwoRoundsAShot(string vehicle, string button, string gun, string text, int framesAShot)
    {
        Load("Level_12_" + vehicle);
        int start = Rounds(vehicle);
        Dictionary<GameObject, Vector3> bullets = Hold(button, 150, gun, out int shots);

        Assert.Equal(shots, Find(gun).audio.plays);
        // Over 150 held frames, apache at 50 frames a shot expects 2 to 4 shots, and the others at
        // 4 frames expect 36 to 38. Plays equal to shotsAtLift prove firing stopped on lift.
        Assert.InRange(shots, 150 / framesAShot - 1, 150 / framesAShot + 1);
        // Each shot yields one bullet object, yet the counter falls by two per shot. Every bullet
        // was last seen beyond z 7.
        Assert.Equal(shots, bullets.Count);
        Assert.All(bullets.Values, p => Assert.True(p.z > 7, $"{p}"));
        Assert.Equal(start - 2 * shots, Rounds(vehicle));
        Assert.Equal("Gun: " + Rounds(vehicle), Text(text));

        // Spent rounds go; the last rounds run the gun down to 0, and then a held finger fires nothing.
        Host.Seconds(1);
        Assert.Empty(Live("bullet(Clone)"));
        // With 4 rounds, two shots empty the gun: the first hold yields 2 bullets, the second
        // yields none, and the plays rise only by those 2.
        uh60_gun.bullet_amount = oh6_gun.bullet_amount = apache_gun.bullet_amount = 4;
        Assert.Equal(2, Hold(button, 150, gun, out _).Count);
        Assert.Equal(0, Rounds(vehicle));
        Assert.Empty(Hold(button, 150, gun, out _));
        Assert.Equal(shots + 2, Find(gun).audio.plays);
        Assert.Equal(0, Rounds(vehicle));
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void ARocketTapFiresAPairShownInFlirThatLeavesImpacts()
    {
        Load("Level_12_apache");
        Host.Seconds(1);
        Host.Tap("GUI_rockets");

        // One tap launches two hydra clones, and the HUD shows the new count of 37.
        List<GameObject> pair = Live("hydra(Clone)");
        Assert.Equal(2, pair.Count);
        Assert.Equal(37, apache_rockets.bullet_amount);
        Assert.Equal("Hydra: 37", Text("Text_rockets"));
        // The rockets are invisible outside FLIR and become visible once FLIR is entered.
        Assert.All(pair, r => Assert.False(r.renderer.enabled));
        ToFlir();
        Assert.All(pair, r => Assert.True(r.renderer.enabled));

        // Within a second both rockets are destroyed, each leaving one impact, and the counter
        // stays at 37.
        Host.Seconds(1);
        Assert.All(pair, r => Assert.True(r.destroyed));
        Assert.Equal(2, Live("hydra_impact(Clone)").Count);
        Assert.Equal(37, apache_rockets.bullet_amount);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void AMissileHomesOnTheTargetInTheCrossAndExplodesOnIt()
    {
        Load("Level_12_apache");
        ToFlir();
        Transform camera = Find("Flir_camera").transform;
        GameObject tank = Find("enemy_tank");
        Assert.False(Find("cross_active").guiTexture.enabled);
        // Placing the tank 150 units along the FLIR camera's forward and 2 up puts it in the
        // cross. One frame later the active cross shows, and the tank's transform is the missile
        // target.
        tank.transform.position = camera.position + camera.forward * 150 + Vector3.up * 2;
        Host.Frame();
        Assert.True(Find("cross_active").guiTexture.enabled);
        Assert.Same(tank.transform, target_helfires.targetPos);

        Host.Tap("Create_missile");
        GameObject missile = Assert.Single(Live("hellfire(Clone)"));
        Assert.Equal(15, Create_missile.helfire_number);
        Assert.True(Create_missile.justFired);
        Assert.Equal("Hellfire: 15", Text("Text_hellfire"));
        // The loop stops when the missile is destroyed, giving up after 250 frames. The explosion
        // must lie within 5 units of the tank, and justFired must be cleared.
        for (int i = 0; i < 250 && !missile.destroyed; i++) Host.Frame();

        Assert.True(missile.destroyed);
        GameObject explosion = Assert.Single(Live("hellfire_explosion(Clone)"));
        Assert.True(Vector3.Distance(explosion.transform.position, tank.transform.position) < 5);
        Assert.False(Create_missile.justFired);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void MissileIconsHideByCountNoneLaunchAtZeroAndARefuelRefills()
    {
        Load("Level_12_ka50");
        ToFlir();
        Transform camera = Find("Flir_camera").transform;
        Find("enemy_tank").transform.position = camera.position + camera.forward * 150 + Vector3.up * 2;
        Host.Tap("Create_missile");
        Host.Seconds(0.3f);
        // After one launch 7 missiles remain; icon 0 hides while icon 1 stays shown, so icons hide
        // from index 0 upward.
        Assert.Equal(7, Create_missile.helfire_number);
        Assert.False(Find("hellfire_icon_0").renderer.enabled);
        Assert.True(Find("hellfire_icon_1").renderer.enabled);
        Assert.Equal("Missiles: 7", Text("Text_hellfire"));

        // Eight taps with 7 left empty the store and leave 8 missiles live, the first plus seven,
        // so the last tap launches nothing.
        for (int i = 0; i < 8; i++) Host.Tap("Create_missile");
        Host.Seconds(0.3f);
        Assert.Equal(0, Create_missile.helfire_number);
        Assert.Equal(8, Live("hellfire(Clone)").Count);
        for (int i = 0; i < 8; i++) Assert.False(Find("hellfire_icon_" + i).renderer.enabled);

        // Refuelling restores 8 missiles and shows all eight icons again.
        Host.Tap("Refuel_button");
        Host.Seconds(0.3f);
        Assert.Equal(8, Create_missile.helfire_number);
        for (int i = 0; i < 8; i++) Assert.True(Find("hellfire_icon_" + i).renderer.enabled);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void MachineGunBulletsCostARotorTwoHealthWarnUnder30AndCrashAt0()
    {
        Load("Level_12_apache");
        GameObject heli = Find("player_Helicopter");
        Host.Tap("engine_button");
        Host.Seconds(4);
        SetLever(0.8f);
        Host.Seconds(1);
        ToFlir();
        Assert.Equal(0, Find("machine_gun").audio.plays);

        // Moving to x 580 at the current height puts the helicopter in the machine gun's radius,
        // as the checks after the loop confirm.
        heli.transform.position = new Vector3(580, heli.transform.position.y, 0);
        var drops = new List<int>();
        int health = Rotor_Destruction_Script.health;
        // The loop records each change in rotor health as a drop and stops at a crash or after
        // 1000 frames. It also checks the warning sound stays silent while health is 30 or more.
        for (int i = 0; i < 1000 && !helicopter_script.crashedHelicopter; i++)
        {
            Host.Frame();
            if (Rotor_Destruction_Script.health != health) drops.Add(health - Rotor_Destruction_Script.health);
            health = Rotor_Destruction_Script.health;
            if (health >= 30) Assert.Equal(0, Find("warning_sound").audio.plays);
        }

        Assert.True(machine_gun_radius.inRadius);
        Transform gun = Find("machine_gun").transform;
        Assert.True(Vector3.Angle(gun.forward, heli.transform.position - gun.position) < 2);
        // Twenty-five drops of 2, 50 health in all, end in a crash with the warning sounded and
        // the rotor smoking. The gun must also end aimed within 2 degrees of the helicopter.
        Assert.Equal(25, drops.Count);
        Assert.All(drops, d => Assert.Equal(2, d));
        Assert.True(helicopter_script.crashedHelicopter);
        Assert.True(Find("warning_sound").audio.plays > 0);
        Assert.True(Find("main_Rotor_smoke").activeSelf);
        Assert.Empty(Host.errors);
    }

    /// <summary>The short launcher aims at its set target; the rpg at the nearest live helicopter.</summary>
    [Theory]
    [InlineData(565, 565, true)]
    [InlineData(-565, -565, false)]
    public void ARocketLauncherFiresOnceACooldownAndItsRocketOnTheRotorCrashes(float x, float z, bool shortLauncher)
    {
        Load("Level_12_apache");
        GameObject heli = Find("player_Helicopter");
        heli.transform.position = new Vector3(x, 1, z);
        Host.Frame();
        Host.Frame();
        // Two frames after the move, the incoming-missile icon shows only near the short launcher.
        // Both cases show an incoming note and exactly one rocket clone of this name.
        Assert.Equal(shortLauncher, Find("incoming_missile").guiTexture.enabled);
        Assert.True(Find("incoming_note(Clone)").guiTexture.enabled);
        GameObject rocket = Assert.Single(Live("rocket better aim short(Clone)"));

        // Within 5 seconds the rocket is gone, the main rotor object no longer exists, health is 0
        // and the helicopter has crashed.
        Host.Seconds(5);
        Assert.True(rocket.destroyed);
        Assert.Null(Find("main_Rotor"));
        Assert.Equal(0, Rotor_Destruction_Script.health);
        Assert.True(helicopter_script.crashedHelicopter);

        // Each rocket shows an incoming note for 15 s: by 29 s none, by 31 s the next rocket's.
        Host.Seconds(24);
        Assert.Empty(Live("incoming_note(Clone)"));
        Host.Seconds(2);
        Assert.Equal(shortLauncher ? 1 : 0, Live("incoming_note(Clone)").Count);
        // With the player crashed in its range, the rpg finds no target and holds its fire.
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void ARocketIntoTheWingmanSetsApacheHitAndGoes()
    {
        Load("Level_12_apache");
        // Two frames after the player moves to (470, 1, -470), a rocket is live and its note is
        // shown.
        Find("player_Helicopter").transform.position = new Vector3(470, 1, -470);
        Host.Frame();
        Host.Frame();
        GameObject rocket = Assert.Single(Live("rocket(Clone)"));
        Assert.True(incoming_missile.showNote);

        // Within 3 seconds the rocket hits the wingman, setting ApacheHit and clearing both the
        // rocket and the note, while the player stays uncrashed.
        Host.Seconds(3);
        Assert.True(Apache_2_collider.ApacheHit);
        Assert.True(rocket.destroyed);
        Assert.False(incoming_missile.showNote);
        Assert.False(helicopter_script.crashedHelicopter);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void ARocketInFlightWhenThePlayerCrashesFliesOnWithoutATarget()
    {
        Load("Level_12_apache");
        GameObject heli = Find("player_Helicopter");
        heli.transform.position = new Vector3(470, 10, -470);
        Host.Frame();
        Host.Frame();
        GameObject rocket = Assert.Single(Live("rocket(Clone)"));
        // Falling at 20 units a second from height 10 crashes the player within a second, which
        // clears the launcher's target. The rocket still moves more than 1 unit in the next frame.
        heli.rigidbody.velocity = new Vector3(0, -20, 0);
        Host.Seconds(1);
        Assert.True(helicopter_script.crashedHelicopter);
        Assert.Null(raketomet_rotation.rocket_target);
        Vector3 from = rocket.transform.position;
        Host.Frame();
        Assert.True(Vector3.Distance(from, rocket.transform.position) > 1);
        Assert.Empty(Host.errors);
    }
}
