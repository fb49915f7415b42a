/*
 * Plays each mission scene to its end by moving the helicopter onto triggers and removing targets
 * instead of flying and shooting, then checks the notices, overlays and PlayerPrefs entries that
 * follow. A mission is loaded with its vehicle saved first, and Reach carries out that mission's
 * objective. A return-to-base notice follows; setting down at the base records the level as done
 * and brings the complete overlay, whose tap leads to temp_scene_menu. Failure tests hide, destroy
 * or disable a target or friendly and expect the failed overlay. Waits of 2.1 or 2.5 s let notices
 * and overlays appear before they are checked.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionsTests : GameTest
{
    // The aircraft Menu_controls flies each mission scene with.
    static readonly string[] vehicleOf = { "uh60", "mi8", "uh60", "apache", "oh6", "uh1", "uh60", "mi24", "ka50", "uh60", "mi24" };

    static void LoadMission(int m)
    {
        // Indexed by mission number, 0 to 10; any other number throws IndexOutOfRangeException.
        PlayerPrefs.SetString("vehicle", vehicleOf[m]);
        Load("mission" + m);
    }

    /// <summary>Any object of the scene, active or not.</summary>
    static GameObject Obj(string name) => Host.objects.First(o => o.name == name && o.inScene);

    /// <summary>Scene setup: the helicopter is set down at the object's place, at rest.</summary>
    static void MoveTo(string name, float y = 1)
    {
        // Obj searches Host.objects, so inactive objects are found too, and First throws if none
        // matches. Only x and z are copied; the height comes from y.
        Vector3 p = Obj(name).transform.position;
        GameObject heli = Find("player_Helicopter");
        heli.transform.position = new Vector3(p.x, y, p.z);
        // Velocity is zeroed and a frame run, so the aircraft is at rest on the spot before the
        // caller continues.
        heli.rigidbody.velocity = Vector3.zero;
        Host.Frame();
    }

    /// <summary>A hit disables the target: it loses its Rigidbody.</summary>
    static void Disable(string name) => Object.Destroy(Obj(name).rigidbody);

    /// <summary>
    /// Reads the raw store, so a missing key gives null rather than a default; a stored value is
    /// unboxed as int.
    /// </summary>
    static int? Pref(string key) => PlayerPrefs.store.TryGetValue(key, out object v) ? (int)v : null;

    static GUITexture Gui(string name) => Find(name).guiTexture;

    static void Reach(int m)
    {
        // Mission 0 has no case, so for it Reach only runs the final frame.
        switch (m)
        {
            // Waypoints are visited in order, with one frame at each.
            case 1: MoveTo("waypoint_1"); MoveTo("waypoint_2"); MoveTo("waypoint_3"); break;
            case 2: MoveTo("waypoint_1"); MoveTo("waypoint_2"); MoveTo("trigger_landing_vip"); break;
            case 3:
                // Bridge targets 1 to 6 are destroyed outright; 7 to 10 only lose their Rigidbody.
                for (int i = 1; i <= 6; i++) Object.Destroy(Obj($"bridge_target_{i}"));
                for (int i = 7; i <= 10; i++) Disable($"bridge_target_{i}");
                break;
            case 4: for (int i = 1; i <= 5; i++) Disable($"boat_{i}"); break;
            case 5:
                // At 5 s into the hoist the rope and soldier show, the rope above the helicopter,
                // and nothing is rescued yet. By 10.1 s the rescue is done and the rope and
                // soldier are hidden.
                MoveTo("Rescue_trigger");
                Host.Seconds(5);
                Assert.True(Obj("Rope").activeInHierarchy && Obj("vojak").activeInHierarchy, "rope and soldier show during the hoist");
                Assert.True(Obj("Rope").transform.position.y > Find("player_Helicopter").transform.position.y, "the rope winds up");
                Assert.False(Rescue_trigger.rescued);
                Assert.Null(GameObject.Find("rescue_soldier"));
                Host.Seconds(5.1f);
                Assert.True(Rescue_trigger.rescued);
                // The 2 s hoist sound plays, then rests one clip length, through the 10 s.
                Assert.Equal(3, Obj("Rescue_trigger").audio.plays);
                Assert.False(Obj("Rope").activeInHierarchy || Obj("vojak").activeInHierarchy);
                Host.Seconds(2.1f);
                // Two seconds later the rescue-landing hint shows unless the mission has failed;
                // the VIP landing spot then completes the objective.
                Assert.Equal(!Mission_failed.missionFailed, Gui("Land_rescue").enabled);
                MoveTo("trigger_landing_vip");
                break;
            case 6:
                // At the first landing all seven soldier_in objects are inactive after 4.1 s, and
                // the notice still uses the plain texture.
                MoveTo("trigger_landing_in");
                Host.Seconds(4.1f);
                Assert.All(Enumerable.Range(1, 7), i => Assert.False(Obj($"soldier_in_{i}").activeSelf));
                Assert.Equal("return_to_base", Gui("Return_to_base").texture.name);
                // At the second landing soldiers come out over time. At 3.1 s the first two are
                // out and the third is not, with splneno still false; 5 s later the seventh is out
                // and splneno is set.
                MoveTo("trigger_landing");
                Host.Seconds(3.1f);
                Assert.Equal(new[] { true, true, false }, new[] { 1, 2, 3 }.Select(i => Obj($"soldier_out_{i}").activeSelf));
                Assert.False(trigger_landing.splneno);
                Host.Seconds(5);
                Assert.True(Obj("soldier_out_7").activeSelf && trigger_landing.splneno);
                break;
            case 7: MoveTo("waypoint_1"); MoveTo("waypoint_2"); break;
            case 8: case 9: case 10:
                // Mission 10 also needs the VIP landing before its three enemies are disabled.
                if (m == 10) MoveTo("trigger_landing_vip");
                for (int i = 1; i <= 3; i++) Disable($"enemy_{i}");
                break;
        }
        Host.Frame();
    }

    [Theory]
    [InlineData(0)] [InlineData(1)] [InlineData(2)] [InlineData(3)] [InlineData(4)] [InlineData(5)]
    [InlineData(6)] [InlineData(7)] [InlineData(8)] [InlineData(9)] [InlineData(10)]
    public void ObjectiveBringsTheNoticeAndLandingAtBaseCompletesTheMission(int m)
    {
        LoadMission(m);
        // The loaded scene sets missionNr to its own number.
        Assert.Equal(m, target_waypoint.missionNr);
        if (m > 0)
        {
            // Before the objective the base does nothing.
            MoveTo("mission_base");
            Host.Seconds(2.5f);
            Assert.False(Gui("Mission_complete").enabled);
            Assert.False(PlayerPrefs.store.ContainsKey("level" + m));
            // Moving to the refuel pad, off the base, makes the later move onto the base a fresh
            // arrival.
            MoveTo("refuel_pad");
        }

        // After the objective, mission 0 shows no notice, missions 6 and 10 use the second
        // texture, and all others the first.
        Reach(m);
        Host.Seconds(2.1f);
        GUITexture notice = Gui("Return_to_base");
        Assert.Equal(m > 0, notice.enabled);
        if (m > 0) Assert.Equal(m == 6 || m == 10 ? "return_to_base_2" : "return_to_base", notice.texture.name);

        // One frame on the base records level m as 1 and mission_complete as m; the overlay
        // follows within 2.1 s.
        MoveTo("mission_base");
        Host.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("level" + m));
        Assert.Equal(m, Pref("mission_complete"));
        Host.Seconds(2.1f);
        GUITexture overlay = Gui("Mission_complete");
        Assert.True(overlay.enabled);
        Assert.Equal("mission_complete", overlay.texture.name);

        // A press on the overlay, without a lift, is enough to load temp_scene_menu, save
        // freeflight as 0 and reset missionNr to -1.
        Host.Press(Host.Centre(overlay));
        Host.Frame();
        Assert.Equal("temp_scene_menu", Application.loadedLevelName);
        Assert.Equal(0, Pref("freeflight"));
        Assert.Equal(-1, target_waypoint.missionNr);
        Assert.Empty(Host.errors);
    }

    [Theory]
    [InlineData(2)] [InlineData(3)] [InlineData(4)] [InlineData(5)]
    public void LostTargetOrFriendlyFireFailsTheMission(int m)
    {
        LoadMission(m);
        Host.Seconds(1);
        Assert.False(Gui("Mission_failed").enabled);

        // Mission 2 fails when the VIP's renderer is hidden, 3 when convoy is destroyed, 4 when
        // lod is destroyed, and 5 when friendly_1 loses its Rigidbody.
        if (m == 2) Obj("vip").renderer.enabled = false;
        else if (m == 3) Object.Destroy(Obj("convoy"));
        else if (m == 4) Object.Destroy(Obj("lod"));
        else Disable("friendly_1");
        Host.Seconds(2.1f);
        GUITexture overlay = Gui("Mission_failed");
        Assert.True(overlay.enabled);
        Assert.Equal("mission_failed", overlay.texture.name);

        // A failed mission brings no return-to-base notice.
        if (m > 2)
        {
            // Mission 2 is left out here. The others complete the objective after failing, and no
            // notice may follow.
            Reach(m);
            Host.Seconds(2.1f);
            Assert.False(Gui("Return_to_base").enabled);
        }

        Host.Press(Host.Centre(overlay));
        Host.Frame();
        Assert.Equal("temp_scene_menu", Application.loadedLevelName);
        Assert.Equal(0, Pref("freeflight"));
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void LandingOnTheShipBeforeItsAttackersAreDownFailsAsACrash()
    {
        LoadMission(4);
        // Set down at height 5 on lod_land_trigger with the boats still intact: one frame marks
        // both the failure and the crash and plays the trigger's sound once.
        MoveTo("lod_land_trigger", 5);
        Assert.True(Mission_failed.missionFailed);
        Assert.True(helicopter_script.crashedHelicopter);
        Assert.Equal(1, Obj("lod_land_trigger").audio.plays);

        // Finishing the objective and reaching the base afterwards brings no notice or overlay,
        // not even the failed one, and no level4 entry.
        Reach(4);
        MoveTo("mission_base");
        Host.Seconds(2.5f);
        Assert.False(Gui("Return_to_base").enabled || Gui("Mission_complete").enabled || Gui("Mission_failed").enabled);
        Assert.False(PlayerPrefs.store.ContainsKey("level4"));
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void TheVipHiddenAfterItsLandingIsNoFailure()
    {
        LoadMission(2);
        MoveTo("trigger_landing_vip");
        // Hidden only after the landing, the VIP no longer counts as lost: there is no failure,
        // and the return notice shows.
        Obj("vip").renderer.enabled = false;
        Host.Seconds(2.5f);
        Assert.False(Mission_failed.missionFailed || Gui("Mission_failed").enabled);
        Assert.True(Gui("Return_to_base").enabled);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void FreeFlightAfterAMissionFiresNoneOfIt()
    {
        LoadMission(2);
        Reach(2);
        MoveTo("mission_base");
        Host.Seconds(2.1f);
        Host.Tap(Gui("Mission_complete"));
        // Here the overlay tap reaches Main_menu after three frames. The store is then emptied, so
        // any later entry can only come from the free flight.
        Host.Frames(3);
        Assert.Equal("Main_menu", Application.loadedLevelName);
        PlayerPrefs.store.Clear();

        Load("Level_12_uh60");
        // Visits three distant points for 2.5 s each, then checks that no mission state, mission
        // component or mission-related pref has appeared.
        foreach (Vector3 p in new[] { new Vector3(300, 1, 300), new Vector3(-300, 1, 300), new Vector3(0, 1, -300) })
        {
            Find("player_Helicopter").transform.position = p;
            Host.Seconds(2.5f);
        }
        Assert.Equal(-1, target_waypoint.missionNr);
        Assert.True(GUI_guit.mission_GO == null);
        Assert.DoesNotContain(Host.objects, o => o.inScene && (o.GetComponent<Mission_complete>() || o.GetComponent<Return_to_base>() || o.GetComponent<Mission_failed>()));
        Assert.DoesNotContain(PlayerPrefs.store.Keys, k => k.StartsWith("level") || k.StartsWith("mission") || k == "freeflight");
        Assert.Empty(Host.errors);
    }
}
