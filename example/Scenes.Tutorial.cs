// The tutorial part of Level_11_<vehicle>_tutorial: the Tutorial marker and the hint notes. The
// notes sit clear of the controls the player taps (the top row, the lever and the pedals on the
// left); at 1136 wide the NOTE_* hints and the FLIR hint move and size themselves in Start.
using UnityEngine;

public static partial class Scenes
{
    static partial void AddTutorial(Flight f)
    {
        Add<Tutorial>(Go("Tutorial"));

        // Calibrate, lever, hover, pedals, speed, views, pan, refuel, then the FLIR hint.
        Add<GUI_calibrate_note>(Gui("GUI_calibrate_note", 0.45f, 0.7f, 250, 80), n => n.calibrateNote = Tex("calibrate_note"));
        Add<NOTE_calibrate>(Gui("NOTE_calibrate", 0.45f, 0.55f, 300, 100), n => n.tex = Tex("note_calibrate"));
        Add<NOTE_paka>(TutorialNote("NOTE_paka", 0.08f, 0.18f, 10, 0, 200, 80), n => n.tex = Tex("note_paka"));
        Add<NOTE_hover>(TutorialNote("NOTE_hover", 0.07f, 0.82f, 10, -100, 130, 60), n => n.tex = Tex("note_hover"));
        Add<NOTE_pedals>(TutorialNote("NOTE_pedals", 0.31f, 0.08f, 0, 0, 200, 60), n => n.tex = Tex("note_pedals"));
        Add<NOTE_control>(TutorialNote("NOTE_control", 0.31f, 0.5f, 0, 0, 200, 80), n => n.tex = Tex("note_control"));
        Add<NOTE_views>(TutorialNote("NOTE_views", 0.54f, 0, 0, 10, 200, 60), n => n.tex = Tex("note_views"));
        Add<NOTE_pan>(TutorialNote("NOTE_pan", 0.28f, 0.3f, 0, 0, 200, 80), n => n.tex = Tex("note_pan"));
        Add<NOTE_refuel>(TutorialNote("NOTE_refuel", 0.31f, 0.5f, 0, 0, 200, 80), n => n.tex = Tex("note_refuel"));
        // The FLIR hint comes as a prefab's clone, the name OtherSims looks for.
        GameObject flir = Host.Prefab("GUI_FLIR_tutorial");
        flir.transform.position = new Vector3(0.15f, 0.05f, 0);
        Add<GUITexture>(flir, t => t.pixelInset = new Rect(40, 20, 400, 200));
        Add<GUI_FLIR_tutorial>(flir, n => n.tex = Tex("flir_tutorial"));
        Object.Instantiate(flir);

        // From hover on: views, accelerometer, tilt, side tilt, pedals, waypoints, map, cockpit;
        // one at a time in the same place, right of the middle.
        Add<Hover_note>(Gui("Hover_note", 0.6f, 0.55f, 250, 80), n => n.hover_note = Tex("hover_note"));
        Add<views_note>(Gui("views_note", 0.6f, 0.55f, 250, 80), n => n.afl = Tex("views_note"));
        Add<accelerometer_note>(Gui("accelerometer_note", 0.6f, 0.55f, 250, 80), n => n.accel_note = Tex("accelerometer_note"));
        Add<tilt_note>(Gui("tilt_note", 0.6f, 0.55f, 250, 80), n => n.ady = Tex("tilt_note"));
        Add<tilt_note_side>(Gui("tilt_note_side", 0.6f, 0.55f, 250, 80), n => n.tilt_side_note = Tex("tilt_note_side"));
        Add<pedals_note>(Gui("pedals_note", 0.6f, 0.55f, 250, 80), n => n.ada = Tex("pedals_note"));
        Add<waypoint_note>(Gui("waypoint_note", 0.6f, 0.55f, 250, 80), n => n.tex = Tex("waypoint_note"));
        Add<Map_note>(Gui("Map_note", 0.6f, 0.55f, 250, 80), n => n.map_note = Tex("map_note"));
        Add<cockpit_note>(Gui("cockpit_note", 0.6f, 0.55f, 250, 80), n => n.abs = Tex("cockpit_note"));

        // The target view, the target, the field of view and the weapons, below them.
        Add<Target_view_note>(Gui("Target_view_note", 0.6f, 0.25f, 250, 80), n => n.target_view_note = Tex("target_view_note"));
        Add<Target_note>(Gui("Target_note", 0.6f, 0.25f, 250, 80), n => n.target_note = Tex("target_note"));
        Add<Fov_note>(Gui("Fov_note", 0.6f, 0.25f, 250, 80), n => n.fov_note = Tex("fov_note"));
        Add<Weapons_note>(Gui("Weapons_note", 0.6f, 0.25f, 250, 80), n => n.weapons_note = Tex("weapons_note"));
    }

    /// <summary>
    /// A hint at the viewport point that its Start picks at 1136 wide, where Start also scales the
    /// inset's size; its offset (x, y) is kept.
    /// </summary>
    static GameObject TutorialNote(string name, float px, float py, float x, float y, float w, float h)
    {
        GameObject g = Gui(name, px, py);
        g.guiTexture.pixelInset = new Rect(x, y, w, h);
        return g;
    }
}
