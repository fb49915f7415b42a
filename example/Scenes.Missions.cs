// The mission part of a mission scene: the route (target_waypoint), the mission GUI, the base
// trigger with its Complete_mission_N, the notices and overlays, and each mission's own objects,
// named as the scripts that check that missionNr find them. The helicopter starts at the origin;
// the base is 300 m south of it, the places of the objectives east, north and west.
using UnityEngine;

public static partial class Scenes
{
    static partial void AddMission(Flight f)
    {
        int m = f.mission;
        Transform wp1 = Go("waypoint_1", null, 300, 0, 300).transform;
        Transform wp2 = Go("waypoint_2", null, 0, 0, 300).transform;
        Transform wp3 = Go("waypoint_3", null, -300, 0, 300).transform;
        // Where a trigger reports a waypoint its place is empty.
        Transform[] route = m == 1 ? new[] { wp1, wp2, wp3 }
            : m == 2 || m == 3 ? new[] { wp1, wp2, null }
            : m == 7 ? new[] { wp1, wp2 }
            : m == 5 || m == 6 || m == 10 ? new Transform[] { null }
            : new Transform[0];
        Add<target_waypoint>(Go("target_waypoint"), t => { t.mission = m; t.waypoints = route; });
        Add<GUI_guit>(Go("GUI_guit"));

        // The overlays right of the HUD, clear of the buttons; the notices under them.
        GameObject notice = GuiCentred("Return_to_base", 0.78f, 0.58f, 256, 64);
        Sound(notice, 2);
        Add<Return_to_base>(notice, r => { r.tex = Tex("return_to_base"); r.tex_2 = Tex("return_to_base_2"); });
        GameObject complete = GuiCentred("Mission_complete", 0.78f, 0.72f, 256, 96);
        Sound(complete);
        Add<Mission_complete>(complete, c => { c.guiComplete = Tex("mission_complete"); c.audioBeep = Host.Clip("beep", 1); });
        GameObject failed = GuiCentred("Mission_failed", 0.78f, 0.72f, 256, 96);
        Sound(failed);
        var fail = Add<Mission_failed>(failed, c => c.GUI_missionFailed = Tex("mission_failed"));

        GameObject baseZone = Zone("mission_base", 0, 0, -300, 40, 10, 40);
        GameObject[] enemies = m >= 8 ? new[] { Enemy("enemy_1", -300, 0), Enemy("enemy_2", -300, 20), Enemy("enemy_3", -300, 40) } : null;
        switch (m)
        {
            case 0: Add<Complete_mission_0>(baseZone); break;
            case 1: Add<Complete_mission_1>(baseZone); break;
            case 2: Add<Complete_mission_2>(baseZone); break;
            case 3: Add<Complete_mission_3>(baseZone); break;
            case 4: Add<Complete_mission_4>(baseZone); break;
            case 5: Add<Complete_mission_5>(baseZone); break;
            case 6: Add<Complete_mission_6>(baseZone); break;
            case 7: Add<Complete_mission_7>(baseZone); break;
            case 8: Add<Complete_mission_8>(baseZone, c => c.enemy = enemies); break;
            case 9: Add<Complete_mission_9>(baseZone, c => c.enemy = enemies); break;
            case 10: Add<Complete_mission_10>(baseZone, c => c.enemy = enemies); break;
        }

        if (m == 2)
        {
            // Fly two waypoints, land the VIP at the third; the VIP's vehicle must stay in sight.
            Landing<trigger_landing_vip>("trigger_landing_vip", -300, 300);
            fail.target = Model("vip", -300, 340);
            Add<Land_capture>(Banner("Land_capture"), c =>
            {
                c.uaz1 = Model("uaz1", -340, 300);
                c.uaz2 = Model("uaz2", -340, 320);
                c.uaz3 = Model("uaz3", -340, 340);
            });
        }
        else if (m == 3)
        {
            // The bridge: six targets to destroy and four to disable; the convoy must survive.
            var targets = new GameObject[10];
            for (int i = 0; i < 10; i++) targets[i] = Enemy($"bridge_target_{i + 1}", -300 + 10 * i, 300);
            Add<most_vip>(Go("most_vip"), v => v.enemy = targets);
            fail.target = Model("convoy", -300, 200);
        }
        else if (m == 4)
        {
            // The ship: its five attackers to disable before landing on its deck; it must survive.
            GameObject ship = Model("lod", -300, 0, 2);
            Box(ship, 20, 4, 60);
            fail.target = ship;
            GameObject deck = Zone("lod_land_trigger", -300, 5, 0, 20, 4, 20);
            Sound(deck);
            Add<lod_land_trigger>(deck, l =>
            {
                l.player = f.heli;
                l.csScript = f.achievements.GetComponent<U3DXT.iOS.GameKit.GameKitXT>();
                l.achievement_audio = f.achievements;
            });
            var boats = new GameObject[5];
            for (int i = 0; i < 5; i++) boats[i] = Enemy($"boat_{i + 1}", -360, -40 + 20 * i);
            Add<lod_vip>(Go("lod_vip"), v => v.enemy = boats);
        }
        else if (m == 5)
        {
            // The hoist: hover over the soldier with the rope down for 10 s, fly him to the
            // hospital; no friendly may be hit.
            Add<waypoint1>(Zone("rescue_area", -300, 0, 0, 60, 40, 60));
            GameObject rope = Go("Rope", f.heli.transform, 0, -2, 0);
            Add<Renderer>(rope);
            var chain = new Transform[5];
            for (int i = 0; i < 5; i++) chain[i] = Go($"chain_{i}", rope.transform, 0, -2 * i, 0).transform;
            Add<Rescue_rope_windUp>(rope, r => r.chains = System.Array.ConvertAll(chain, c => c.gameObject));
            Add<Show_rope>(Go("Show_rope", f.heli.transform));
            GameObject hoist = Go("rescue_hoist", null, -300, 0.5f, 0);
            GameObject vojak = Go("vojak", hoist.transform);
            Add<Renderer>(vojak);
            Add<Rescue_target_moveUp>(hoist, r => { r.chain = chain; r.vojak = vojak; });
            GameObject rescue = Zone("Rescue_trigger", -300, 0, 0, 20, 40, 20);
            Sound(rescue, 2);
            Add<Rescue_trigger>(rescue, r => { r.player_collider = f.body; r.rescue_target = Model("rescue_soldier", -300, 5); });
            Landing<trigger_landing_vip>("trigger_landing_vip", 300, 0);
            Add<Land_rescue>(Banner("Land_rescue"));
            var friendly = new GameObject[9];
            for (int i = 0; i < 9; i++) friendly[i] = i < 7 ? Enemy($"friendly_{i + 1}", -150, 20 * i) : Model($"friendly_{i + 1}", -170, 20 * i);
            Add<Mission_failed_targets>(Go("Mission_failed_targets"), t => t.enemy = friendly);
        }
        else if (m == 6)
        {
            // Board seven soldiers, unload them at the drop-off; the capture banner once the
            // two vehicles and five terrorists are down.
            trigger_landing_in pickup = Landing<trigger_landing_in>("trigger_landing_in", -300, 0);
            GameObject[] boarding = Soldiers("soldier_in", -300, 20);
            pickup.soldier1 = boarding[0]; pickup.soldier2 = boarding[1]; pickup.soldier3 = boarding[2]; pickup.soldier4 = boarding[3];
            pickup.soldier5 = boarding[4]; pickup.soldier6 = boarding[5]; pickup.soldier7 = boarding[6];
            trigger_landing dropOff = Landing<trigger_landing>("trigger_landing", 300, 0);
            GameObject[] unloading = Soldiers("soldier_out", 300, 20);
            dropOff.soldier1 = unloading[0]; dropOff.soldier2 = unloading[1]; dropOff.soldier3 = unloading[2]; dropOff.soldier4 = unloading[3];
            dropOff.soldier5 = unloading[4]; dropOff.soldier6 = unloading[5]; dropOff.soldier7 = unloading[6];
            var terrorists = new GameObject[5];
            for (int i = 0; i < 5; i++) terrorists[i] = Enemy($"terrorist_{i + 1}", 300, 200 + 10 * i);
            Add<Land_capture>(Banner("Land_capture"), c =>
            {
                c.uaz1 = Model("uaz1", 340, 200);
                c.uaz2 = Model("uaz2", 340, 220);
                c.terrorist = terrorists;
            });
        }
        else if (m == 10)
            Landing<trigger_landing_vip>("trigger_landing_vip", 300, 0);
    }

    /// <summary>A target that a hit disables: its Rigidbody on a solid box standing on the ground.</summary>
    static GameObject Enemy(string name, float x, float z)
    {
        GameObject g = Model(name, x, z);
        Box(g, 2, 2, 2);
        Add<Rigidbody>(g);
        return g;
    }

    /// <summary>A visible object standing on the ground.</summary>
    static GameObject Model(string name, float x, float z, float y = 1)
    {
        GameObject g = Go(name, null, x, y, z);
        Add<Renderer>(g);
        return g;
    }

    /// <summary>A landing zone with its sound and script.</summary>
    static T Landing<T>(string name, float x, float z) where T : MonoBehaviour, new()
    {
        GameObject zone = Zone(name, x, 0, z, 30, 10, 30);
        Sound(zone);
        return Add<T>(zone);
    }

    static GameObject[] Soldiers(string name, float x, float z)
    {
        var soldiers = new GameObject[7];
        for (int i = 0; i < 7; i++) soldiers[i] = Model($"{name}_{i + 1}", x + 2 * i, z);
        return soldiers;
    }

    /// <summary>A notice under the return-to-base one.</summary>
    static GameObject Banner(string name)
    {
        GameObject g = GuiCentred(name, 0.78f, 0.47f, 256, 64);
        Sound(g);
        return g;
    }
}
