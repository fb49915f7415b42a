// The weapons part of a level: per vehicle the guns, rockets and missiles with their fire
// buttons, spawn points, prefabs and HUD texts, the targeting on the FLIR camera; and the enemies,
// far from the start: machine guns and launchers on 30 m towers with their ranges, a target and
// the wingman.
using UnityEngine;

public static partial class Scenes
{
    static partial void AddWeapons(Flight f)
    {
        string v = f.vehicle;
        bool gun = v == "apache" || v == "mi24" || v == "ka50";
        bool rockets = gun || v == "uh1";
        bool missiles = gun;
        Transform h = f.heli.transform;
        GameObject hud = Go("weapons_HUD", h, 0, 0.5f, 3);

        // Spawn points ahead of the nose and beside the body, clear of its boxes and the rotors'.
        // The helicopter's "spawnPoint" comes before the launchers' children of that name.
        if (gun || v == "uh60" || v == "oh6")
        {
            Go("spawnPoint", h, 0, -0.8f, 5);
            Go("spawnPoint_Cockpit", h, 0.5f, -0.5f, 5);
            Go("spawnPointOutFlir", h, 0, -0.5f, 5);
            // Spent rounds remove themselves after Reload_delay's timeOut (1 s).
            Transform bullet = Bullet("bullet", 0.2f).transform;
            Add<Reload_delay>(bullet.gameObject);
            Transform effect = Effect("machine_gun_effect").transform;
            GameObject g = Go(v == "uh60" ? "uh60_gun" : v == "oh6" ? "oh6_gun" : "apache_gun", h);
            Sound(g, 0.1f);
            if (v == "uh60")
            {
                Add<GUI_gun_UH60>(Gui("GUI_gun_UH60", 0.88f, 0.05f));
                Add<uh60_gun>(g, s => { s.bulletPrefab = bullet; s.machine_gun_effect = effect; });
                Add<Text_gun_uh60>(Text("Text_gun_uh60", hud.transform), t => t.Text = t.GetComponent<TextMesh>());
            }
            else
            {
                Add<GUI_gun>(Gui("GUI_gun", 0.88f, 0.05f));
                if (v == "oh6")
                {
                    Add<oh6_gun>(g, s => { s.bulletPrefab = bullet; s.machine_gun_effect = effect; });
                    Add<Text_gun_oh6>(Text("Text_gun_oh6", hud.transform), t => t.Text = t.GetComponent<TextMesh>());
                }
                else
                {
                    Add<apache_gun>(g, s => { s.bulletPrefab = bullet; s.machine_gun_effect = effect; });
                    Add<Text_gun>(Text("Text_gun", hud.transform), t => t.Text = t.GetComponent<TextMesh>());
                }
            }
        }

        if (rockets)
        {
            GameObject hydra = Bullet("hydra", 0.3f, 0.3f, 1);
            Add<Renderer>(hydra);
            Add<hydra_collision>(hydra, c => c.explosionImpact = Effect("hydra_impact"));
            GameObject left = Go("rocket_spawnPointL", h, -2.5f, 0.5f, 1);
            GameObject right = Go("rocket_spawnPointR", h, 2.5f, 0.5f, 1);
            Add<GUI_rockets>(Gui("GUI_rockets", 0.88f, 0.2f));
            Add<apache_rockets>(Go("apache_rockets", h), r =>
            {
                r.bulletPrefab = hydra.transform;
                r.rocket_spawnPointL = left;
                r.rocket_spawnPointR = right;
            });
            if (v == "uh1") Add<Text_rockets_uh1>(Text("Text_rockets_uh1", hud.transform), t => t.Text = t.GetComponent<TextMesh>());
            else Add<Text_rockets>(Text("Text_rockets", hud.transform), t => t.Text = t.GetComponent<TextMesh>());
        }

        if (missiles)
        {
            GameObject hellfire = Host.Prefab("hellfire");
            Add<Rigidbody>(hellfire, r => r.useGravity = false);
            Box(hellfire, 0.3f, 0.3f, 1.5f, true);
            Add<Renderer>(hellfire);
            Add<Homing>(hellfire, m => { m.Speed = 120; m.Turn = 3; m.explosionPrefab = Effect("hellfire_explosion"); });
            GameObject spawn = Go("missile_spawnPoint", h, 2.5f, -0.2f, 1);
            Add<Create_missile>(Gui("Create_missile", 0.78f, 0.05f), c => { c.missilePrefab = hellfire; c.spawnPoint = spawn.transform; });
            Add<Text_hellfire>(Text("Text_hellfire", hud.transform), t => t.Text = t.GetComponent<TextMesh>());
            // Icon i hides when the count falls to 7 - i % 8; 0 to 7 return at 8, 8 to 15 at 16.
            System.Action<GameObject>[] icons =
            {
                g => Add<Hellfire_destroy>(g), g => Add<Hellfire_destroy_1>(g), g => Add<Hellfire_destroy_2>(g),
                g => Add<Hellfire_destroy_3>(g), g => Add<Hellfire_destroy_4>(g), g => Add<Hellfire_destroy_5>(g),
                g => Add<Hellfire_destroy_6>(g), g => Add<Hellfire_destroy_7>(g), g => Add<Hellfire_destroy_8>(g),
                g => Add<Hellfire_destroy_9>(g), g => Add<Hellfire_destroy_10>(g), g => Add<Hellfire_destroy_11>(g),
                g => Add<Hellfire_destroy_12>(g), g => Add<Hellfire_destroy_13>(g), g => Add<Hellfire_destroy_14>(g),
                g => Add<Hellfire_destroy_15>(g),
            };
            for (int i = 0; i < (v == "apache" ? 16 : 8); i++)
            {
                GameObject icon = Go("hellfire_icon_" + i, hud.transform, 0.1f * i, -0.5f, 0);
                Add<Renderer>(icon);
                icons[i](icon);
            }
            GameObject cross = GuiCentred("cross_active", 0.5f, 0.5f, 128, 128);
            Add<cross_active>(cross, c => c.cross_active_tex = Tex("cross_active"));
        }
        Add<target_helfires>(f.flirCamera);

        AddEnemies(f);
    }

    /// <summary>A projectile prefab: a body that collides, with the named size.</summary>
    static GameObject Bullet(string name, float sx, float sy = -1, float sz = -1)
    {
        GameObject b = Host.Prefab(name);
        Add<Rigidbody>(b);
        Box(b, sx, sy < 0 ? sx : sy, sz < 0 ? sx : sz);
        return b;
    }

    static void AddEnemies(Flight f)
    {
        GameObject heli = f.heli;
        // The wingman hovers in the long launcher's range, on the line from its tower to the
        // range's corner nearest the start.
        var wingman = Go("Apache_2", null, 496, 7, -496);
        Box(wingman, 14, 4, 14, true);
        Add<Apache_2_collider>(wingman);

        // Machine guns: a bullet that costs a rotor 2 health (its own 2, bullet_shot adds 0).
        GameObject bullet = EnemyBullet("enemy_machine_gun_bullet");
        GameObject big = EnemyBullet("enemy_machine_gun_bullet big");
        Transform effect = Effect("enemy_gun_effect").transform;
        Add<machine_gun_radius>(Zone("machine_gun_radius", 600, 30, 0, 300, 200, 300), r => { r.player = heli; r.wingman = wingman; });
        Add<machine_gun>(Tower("machine_gun", 600, 0, "GUNspawnPoint"), g => { g.rocketPrefab = bullet.transform; g.machine_gun_effect = effect; g.player = heli; });
        Add<machine_gun_radius_2>(Zone("machine_gun_radius_2", -600, 30, 0, 300, 200, 300), r => { r.player = heli; r.wingman = wingman; });
        Add<machine_gun_2>(Tower("machine_gun_2", -600, 0, "GUNspawnPoint_2"), g => { g.rocketPrefab = bullet.transform; g.machine_gun_effect = effect; g.player = heli; });
        Add<machine_gun_radius_3>(Zone("machine_gun_radius_3", 0, 30, -600, 300, 200, 300), r => { r.player = heli; r.wingman = wingman; });
        Add<machine_gun_3>(Tower("machine_gun_3", 0, -600, "spawnPoint_3"), g => { g.rocketPrefab = big.transform; g.machine_gun_effect = effect; g.player = heli; });

        // Launchers: the long one's rocket follows raketomet_rotation's target, the others'
        // follow raketomet_rotation_short's.
        GameObject note = Host.Prefab("incoming_note");
        note.transform.position = new Vector3(0.4f, 0.5f, 0);
        Add<GUITexture>(note, t => t.pixelInset = new Rect(0, 0, 200, 60));
        Add<incoming_note>(note, n => n.incoming_tex = Tex("incoming_note"));
        GameObject rocket = EnemyRocket("rocket");
        Add<rocket_destroy>(rocket, r => { r.Speed = 60; r.Turn = 3; r.incomingPrefab = note; });
        GameObject shortRocket = EnemyRocket("rocket better aim short");
        Add<rocket_destroy_short>(shortRocket, r => { r.Speed = 60; r.Turn = 3; r.incomingPrefab = note; r.explosion = Effect("rocket_explosion"); });
        Add<rocket_radius>(Zone("rocket_radius", 600, 30, -600, 300, 200, 300), r => r.player = heli);
        Add<raketomet_rotation>(Tower("raketomet", 600, -600, "spawnPoint"), l => l.rocketPrefab = rocket.transform);
        Add<rocket_radius_short>(Zone("rocket_radius_short", 600, 30, 600, 300, 200, 300), r => r.player = heli);
        Add<raketomet_rotation_short>(Tower("raketomet_short", 600, 600, "spawnPoint_short"), l => { l.rocketPrefab = shortRocket.transform; l.target = heli.transform; });
        Add<rocket_radius_short_2>(Zone("rocket_radius_short_2", -600, 30, 600, 300, 200, 300), r => r.player = heli);
        Add<raketomet_rotation_short_2>(Tower("raketomet_short_2", -600, 600, "spawnPoint_short_2"), l => { l.rocketPrefab = shortRocket.transform; l.target = heli.transform; });
        Add<rpg_radius>(Zone("rpg_radius", -600, 30, -600, 300, 200, 300), r => r.player = heli);
        Add<rpg_rotation>(Tower("rpg", -600, -600, "spawnPoint"), l => l.rocketPrefab = shortRocket.transform);
        Add<incoming_missile>(Gui("incoming_missile", 0.4f, 0, 200, 60), m => m.incoming_GUI = Tex("incoming_missile"));

        // A target for the missiles, off the start's line of sight.
        GameObject target = Go("enemy_tank", null, -500, 1.5f, 300);
        target.tag = "Enemy";
        Box(target, 4, 3, 6);
    }

    /// <summary>An enemy weapon on a 30 m tower facing the start, its spawn point a child.</summary>
    static GameObject Tower(string name, float x, float z, string spawnPoint)
    {
        GameObject g = Go(name, null, x, 30, z);
        Go(spawnPoint, g.transform);
        g.transform.LookAt(new Vector3(0, 1, 0));
        Sound(g, 0.5f);
        return g;
    }

    /// <summary>A 1 m box: a shot from a tower cannot step over a rotor's 0.4 m trigger in one physics step.</summary>
    static GameObject EnemyBullet(string name)
    {
        GameObject b = Bullet(name, 1);
        Add<machine_gun_bullet_collision>(b, c => c.explosionImpact = Effect("bullet_impact"));
        Sound(b, 0.1f);
        Add<bullet_shot>(b, s => s.damage = 0);
        return b;
    }

    /// <summary>Their scripts fly them, so gravity leaves them alone.</summary>
    static GameObject EnemyRocket(string name)
    {
        GameObject r = Bullet(name, 0.5f, 0.5f, 2);
        r.rigidbody.useGravity = false;
        Add<Renderer>(r);
        return r;
    }
}
