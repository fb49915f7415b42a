// The start: plays the host's part for the game's scripts on the engine stand-in. It registers the
// scene builders, loads Main_menu, then reads one command a line from standard input and prints
// the loaded level, the GUI textures on show and the HUD texts after each.
//   tap <object>            tap the object's GUI texture
//   hold <object> [s]       rest a finger on it for s seconds (default 1), then lift it
//   press <x> <y> / move <x> <y> / lift    a finger at screen pixels
//   drag <object> <dy>      slide a finger up the object (a lever) by dy pixels and lift it
//   tilt <x> <y> <z>        hold the device at this tilt (g)
//   escape                  press the back key
//   pref <key> <value>      a saved preference, as the device holds it (e.g. pref vehicle apache)
//   wait <s>                let s seconds pass
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Program
{
    static void Main()
    {
        Host.Reset();
        Scenes.RegisterAll();
        Host.Load("Main_menu");
        Host.Frame();
        Print("start");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0 || w[0].StartsWith("#")) continue;
            try { Run(w); }
            catch (Exception e) { Console.WriteLine($"  cannot '{line}': {e.Message}"); }
            Print(line);
        }
    }

    static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    static GUITexture Texture(string name) =>
        GameObject.Find(name)?.guiTexture ?? throw new ArgumentException($"no GUI texture named {name} is active");

    static void Run(string[] w)
    {
        switch (w[0])
        {
            case "tap": Host.Tap(Texture(w[1])); break;
            case "hold":
                Host.Press(Host.Centre(Texture(w[1])));
                Host.Seconds(w.Length > 2 ? F(w[2]) : 1);
                Host.Lift();
                Host.Frame();
                break;
            case "press": Host.Press(new Vector2(F(w[1]), F(w[2]))); Host.Frame(); break;
            case "move": Host.Move(new Vector2(F(w[1]), F(w[2]))); Host.Frame(); break;
            case "lift": Host.Lift(); Host.Frame(); break;
            case "drag":
                Vector2 from = Host.Centre(Texture(w[1]));
                Host.Press(from);
                Host.Frame();
                Host.Move(new Vector2(from.x, from.y + F(w[2])));
                Host.Frame();
                Host.Lift();
                Host.Frame();
                break;
            case "tilt": Host.Tilt(new Vector3(F(w[1]), F(w[2]), F(w[3]))); Host.Frame(); break;
            case "escape": Host.Key(KeyCode.Escape); Host.Frame(); break;
            case "pref": PlayerPrefs.SetString(w[1], w[2]); break;
            case "wait": Host.Seconds(F(w[1])); break;
            default: throw new ArgumentException("unknown command");
        }
    }

    static int errorsShown;

    static void Print(string after)
    {
        var live = Host.objects.Where(o => o.inScene && o.activeInHierarchy).ToList();
        var shown = live.Select(o => o.guiTexture).Where(t => t != null && t.enabled).Select(t => t.name);
        var texts = live.Select(o => o.GetComponent<TextMesh>()).Where(t => t != null && t.renderer.enabled && t.text != "")
            .Select(t => t.text);
        Console.WriteLine($"> {after}");
        Console.WriteLine($"  level: {Application.loadedLevelName}");
        Console.WriteLine($"  shown: {string.Join(", ", shown)}");
        Console.WriteLine($"  hud:   {string.Join(" | ", texts)}");
        foreach (string error in Host.errors.Skip(errorsShown)) Console.WriteLine($"  error: {error.Split('\n')[0]}");
        errorsShown = Host.errors.Count;
    }
}
