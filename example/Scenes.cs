// The host's part of the scenes: the code that creates the objects each scene holds, with the
// game's scripts and the names that they find one another by. The art is blank placeholders.
using System;
using UnityEngine;

public static partial class Scenes
{
    public static readonly string[] Vehicles = { "uh60", "mi8", "apache", "uh1", "oh6", "mi24", "ka50" };

    /// <summary>Registers a builder for every scene name that the game loads.</summary>
    public static void RegisterAll()
    {
        RegisterMenus();
        foreach (string lo in new[] { "", "LO_" })
        {
            foreach (string vehicle in Vehicles)
            {
                string v = vehicle;
                for (int location = 9; location <= 12; location++)
                    Host.Register($"{lo}Level_{location}_{v}", () => Level(v, -1, false));
                Host.Register($"{lo}Level_11_{v}_tutorial", () => Level(v, -1, true));
            }
            for (int mission = 0; mission <= 10; mission++)
            {
                int m = mission;
                Host.Register($"{lo}mission{m}", () => Level(PlayerPrefs.GetString("vehicle"), m, false));
            }
        }
    }

    // ---- small builders ---------------------------------------------------------------------

    public static GameObject Go(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
    {
        var g = new GameObject(name);
        if (parent != null) g.transform.parent = parent;
        g.transform.position = (parent != null ? parent.position : Vector3.zero) + new Vector3(x, y, z);
        return g;
    }

    public static T Add<T>(GameObject g, Action<T> set = null) where T : Component, new()
    {
        var c = g.AddComponent<T>();
        set?.Invoke(c);
        return c;
    }

    /// <summary>A GUI element at a viewport point, its rectangle w x h pixels up and right of it.</summary>
    public static GameObject Gui(string name, float x, float y, float w = 60, float h = 60)
    {
        GameObject g = Go(name, null, x, y);
        Add<GUITexture>(g, t => { t.pixelInset = new Rect(0, 0, w, h); t.texture = Tex(name); });
        return g;
    }

    /// <summary>A GUI element centred on a viewport point.</summary>
    public static GameObject GuiCentred(string name, float x, float y, float w, float h)
    {
        GameObject g = Gui(name, x, y, w, h);
        g.guiTexture.pixelInset = new Rect(-w / 2, -h / 2, w, h);
        return g;
    }

    public static Texture2D Tex(string name) => Host.Texture(name);

    /// <summary>An AudioSource on the object with a clip of the given length.</summary>
    public static AudioSource Sound(GameObject g, float length = 1) =>
        Add<AudioSource>(g, a => a.clip = Host.Clip(g.name, length));

    /// <summary>A separate object holding one sound, for scripts that take an AudioSource field.</summary>
    public static AudioSource SoundObject(string name, Transform parent, float length = 1) => Sound(Go(name, parent), length);

    public static BoxCollider Box(GameObject g, float sx, float sy, float sz, bool trigger = false)
    {
        var box = Add<BoxCollider>(g, b => b.size = new Vector3(sx, sy, sz));
        box.isTrigger = trigger;
        return box;
    }

    /// <summary>A HUD text: a TextMesh with its renderer.</summary>
    public static GameObject Text(string name, Transform parent)
    {
        GameObject g = Go(name, parent);
        Add<TextMesh>(g);
        Add<Renderer>(g);
        return g;
    }

    /// <summary>A visible part: an object with a renderer and the script.</summary>
    public static T Part<T>(string name, Transform parent, Action<T> set = null) where T : Component, new()
    {
        GameObject g = Go(name, parent);
        Add<Renderer>(g);
        return Add(g, set);
    }

    /// <summary>A prefab (kept out of the scene) with an effect's particle emitter.</summary>
    public static GameObject Effect(string name)
    {
        GameObject g = Host.Prefab(name);
        Add<ParticleEmitter>(g);
        return g;
    }

    // ---- layers -----------------------------------------------------------------------------

    /// <summary>Rotor blades, whose triggers only bullets, rockets and the ground reach.</summary>
    public const int RotorLayer = 8;
    /// <summary>Trigger zones the helicopter flies through: ranges, pads, waypoints.</summary>
    public const int ZoneLayer = 9;

    public static GameObject Zone(string name, float x, float y, float z, float sx, float sy, float sz)
    {
        GameObject g = Go(name, null, x, y, z);
        Box(g, sx, sy, sz, true);
        Host.SetLayer(g, ZoneLayer);
        return g;
    }

    // ---- the flight levels ------------------------------------------------------------------

    /// <summary>What the parts of a flight level share.</summary>
    public sealed class Flight
    {
        public string vehicle;
        public int mission = -1;
        public bool tutorial;
        public GameObject heli;
        public GameObject body;
        public GameObject ground;
        public GameObject mainRotor;
        public GameObject tailRotor;
        public GameObject flirCamera;
        public GameObject cockpitCamera;
        public GameObject achievements;
    }

    /// <summary>
    /// A flight level: the player's helicopter over a solid ground at the carrier, its cameras and
    /// instruments, then each part's objects. mission is -1 outside the missions.
    /// </summary>
    public static void Level(string vehicle, int mission, bool tutorial)
    {
        PlayerPrefs.SetString("vehicle", vehicle);
        Host.IgnoreLayerCollision(RotorLayer, ZoneLayer);
        var f = new Flight { vehicle = vehicle, mission = mission, tutorial = tutorial };
        // First, so that simLevel holds when the rotors and the game-over image wake.
        Add<GUI_rotor>(Go("GUI_rotor"));

        f.ground = Go("Terrain", null, 0, -5, 0);
        Box(f.ground, 4000, 10, 4000);

        f.achievements = Go("_Achievements");
        Sound(f.achievements);
        Add<U3DXT.iOS.GameKit.GameKitXT>(f.achievements);
        Add<_Achievement>(f.achievements);

        // The body sits low on its pivot: at rest the pivot is 0.7 m up, within the metre under
        // which the scripts count the aircraft as on the ground.
        f.heli = Go("player_Helicopter", null, 0, 0.7f, 0);
        f.heli.tag = "Player";
        if (vehicle == "mi8") Go("mi8", f.heli.transform);
        // The scene's damping: the scripts drive the body with forces and torques and leave the
        // drag to the Rigidbody's settings.
        Add<Rigidbody>(f.heli, r => { r.mass = 1000; r.drag = 0.5f; r.angularDrag = 3; });
        Box(f.heli, 3, 2, 8).center = new Vector3(0, 0.3f, 0);
        f.body = Go("Collider", f.heli.transform);
        Box(f.body, 3, 2, 8, true).center = new Vector3(0, 0.3f, 0);
        Sound(f.heli);

        f.mainRotor = Rotor(f, "main_Rotor", "MainRotor", 0, 1.6f, 0, 10, 0.4f, 10);
        f.tailRotor = Rotor(f, "rotor_Down", "DownRotor", 0, 1, -6, 0.4f, 2, 2);

        f.cockpitCamera = Go("Cockpit_camera", f.heli.transform, 0, 0.5f, 2);
        Add<Camera>(f.cockpitCamera);
        f.flirCamera = Go("Flir_camera", f.heli.transform, 0, -1, 3);
        Add<Camera>(f.flirCamera);

        Add<Flir_script>(Gui("Flir_script", 0.42f, 0.85f));
        AddFlight(f);
        AddPause(f);
        AddViews(f);
        AddWeapons(f);
        if (mission >= 0) AddMission(f);
        if (tutorial) AddTutorial(f);
        AddEffects(f);
    }

    /// <summary>A rotor's blades: a trigger box on the rotor layer that bullets and rockets damage.</summary>
    static GameObject Rotor(Flight f, string name, string rotorName, float x, float y, float z, float sx, float sy, float sz)
    {
        GameObject rotor = Go(name, f.heli.transform, x, y, z);
        Host.SetLayer(rotor, RotorLayer);
        Box(rotor, sx, sy, sz, true);
        Add<Renderer>(rotor);
        GameObject smoke = Go(name + "_smoke", rotor.transform);
        Add<ParticleEmitter>(smoke);
        Add<Rotor_Destruction_Script>(rotor, r =>
        {
            r.rotor_Name = rotorName;
            r.explosion_Prefab = Effect("rotor_explosion");
            r.smoke = smoke;
            r.warning_sound = SoundObject("warning_sound", rotor.transform, 2);
            r.bullet_impact_sound = SoundObject("bullet_impact_sound", rotor.transform);
        });
        return rotor;
    }

    static partial void AddFlight(Flight f);
    static partial void AddPause(Flight f);
    static partial void AddViews(Flight f);
    static partial void AddWeapons(Flight f);
    static partial void AddMission(Flight f);
    static partial void AddTutorial(Flight f);
    static partial void AddEffects(Flight f);
}
