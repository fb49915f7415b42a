/*
 * Follows the tutorial notes as the player completes each lesson, and checks that a free-flight
 * level shows none. Every frame runs through Step, which records for each known note when it first
 * shows and first hides. Step also records whether a note went from near-opaque to
 * half-transparent or less. These records sit in instance collections that xUnit creates anew for
 * each test. Tap fails if another visible note covers the control, and Run and Until advance time
 * while recording.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class TutorialTests : GameTest
{
    /// <summary>
    /// FlirNote is a const, so its value is ready for this array even though it is declared below.
    /// </summary>
    static readonly string[] LessonNotes = { "NOTE_paka", "NOTE_pedals", "NOTE_control", "NOTE_views", "NOTE_pan", "NOTE_refuel", FlirNote };
    static readonly string[] HoverNotes = { "views_note", "accelerometer_note", "tilt_note", "tilt_note_side", "pedals_note", "waypoint_note", "Map_note", "cockpit_note" };
    static readonly string[] TargetNotes = { "Target_view_note", "Target_note", "Fov_note", "Weapons_note" };
    static readonly string[] OtherNotes = { "GUI_calibrate_note", "NOTE_calibrate", "Hover_note", "NOTE_hover" };
    const string FlirNote = "GUI_FLIR_tutorial(Clone)";

    /// <summary>
    /// Time.time of the first frame each note was seen showing; TryAdd keeps only the first.
    /// </summary>
    readonly Dictionary<string, float> shown = new Dictionary<string, float>();
    /// <summary>
    /// Time.time of the first frame, after a note had shown, on which it was not showing.
    /// </summary>
    readonly Dictionary<string, float> hidden = new Dictionary<string, float>();
    /// <summary>
    /// A note enters opaque once its alpha exceeds 0.9, and faded if it is later seen between 0 and
    /// 0.5.
    /// </summary>
    readonly HashSet<string> opaque = new HashSet<string>(), faded = new HashSet<string>();

    [Fact]
    public void TutorialButtonLoadsTheTutorialWhoseNotesFollowThePlayersActs()
    {
        Load("Main_menu");
        PlayerPrefs.SetString("vehicle", "uh60");
        PlayerPrefs.SetInt("tutorial", 2);
        Host.Tap("ControlsInfo");
        Assert.Equal("temp_scene", Application.loadedLevelName);
        Host.Frames(2);
        Assert.Equal("Level_11_uh60_tutorial", Application.loadedLevelName);
        // Reaching the level through the tutorial button raises the saved count from 2 to 3.
        Assert.Equal(3, PlayerPrefs.GetInt("tutorial"));
        Assert.True(Tutorial.tutorialOn);
        Step();
        // Before calibration only the calibrate notes show; the lever note is not yet visible.
        Assert.True(Shows("GUI_calibrate_note") && Shows("NOTE_calibrate") && !Shows("NOTE_paka"));

        Tap("Calibrate");
        Assert.Null(Find("NOTE_calibrate"));
        Assert.True(Shows("NOTE_paka"));
        Tap("engine_button");
        // The lever note must be destroyed within 10 s of the engine start.
        Until(() => Find("NOTE_paka") == null, 10);

        Clear("paka");
        SetLever(0.7f);
        Until(() => Shows("Hover_note"), 5);
        // Hover is tapped only once the ground is more than 10 away; it engages and its note goes.
        Until(() => Dashboard_Gauges_Script.groundHit.distance > 10, 5);
        Tap("Hover");
        SetLever(0.5f);
        Assert.True(Hover.hoverIsOn && !Shows("Hover_note") && NOTE_hover.hover_gone);
        Until(() => Shows("NOTE_pedals"), 2);
        Assert.False(Shows("NOTE_control"));

        Clear("GUI_tail_rotor");
        // Holding the pedal for five frames dismisses the pedal note, but the views note does not
        // show yet.
        Host.Press(Host.Centre(Find("GUI_tail_rotor").guiTexture));
        Host.Frames(5);
        Host.Lift();
        Step();
        Assert.True(NOTE_pedals.pedals_gone && !Shows("NOTE_views"));

        // A forward tilt is held until controls_gone is set, then the device is levelled, and the
        // views note shows within a second.
        Host.Tilt(new Vector3(0, -0.2f, -1));
        Until(() => NOTE_control.controls_gone, 10);
        Host.Tilt(new Vector3(0, 0, -1));
        Until(() => Shows("NOTE_views"), 1);

        // Two FLIR taps enter the FLIR view and dismiss the views note, which is destroyed within
        // 3 s.
        Tap("Flir_script");
        Tap("Flir_script");
        Assert.True(Flir_script.inFlir && NOTE_views.views_gone);
        Until(() => Find("NOTE_views") == null, 3);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void NotesComeInTheirOrder()
    {
        Load("Level_11_apache_tutorial");
        Tap("Calibrate");
        Tap("engine_button");
        Run(4);
        SetLever(0.7f);
        Until(() => Dashboard_Gauges_Script.groundHit.distance > 10, 5);
        Tap("Hover");
        // The views note must first show after this time.
        float hoverOn = Time.time;
        SetLever(0.5f);
        Run(2);
        Host.Press(Host.Centre(Find("GUI_tail_rotor_negative").guiTexture));
        Host.Frames(5);
        Host.Lift();
        Step();
        Host.Tilt(new Vector3(0, -0.2f, -1));
        Until(() => NOTE_control.controls_gone, 10);
        Host.Tilt(new Vector3(0, 0, -1));
        Run(1);
        // Two pairs of FLIR taps end in the cockpit view.
        Tap("Flir_script");
        Tap("Flir_script");
        Run(1);
        Tap("Flir_script");
        Tap("Flir_script");
        Assert.True(Flir_script.inCockpit);

        // The FLIR hint holds the view button until a tap on it; then the hint goes.
        Until(() => Shows(FlirNote), 20);
        Run(1);
        Assert.False(Find("Flir_script").guiTexture.enabled);
        Tap(FlirNote);
        Until(() => Find(FlirNote) == null, 3);
        Run(1);
        Assert.True(Find("Flir_script").guiTexture.enabled);

        Until(() => Shows("cockpit_note"), 60);
        // Each lesson note first shows after the one before it in LessonNotes.
        Assert.True(shown["views_note"] > hoverOn);
        for (int i = 1; i < LessonNotes.Length; i++)
            Assert.True(shown[LessonNotes[i - 1]] < shown[LessonNotes[i]], LessonNotes[i]);
        // Each lesson note goes by a fade-out, not at once from full opacity.
        Assert.Superset(new HashSet<string> { "NOTE_hover", "NOTE_pedals", "NOTE_control", "NOTE_views", "NOTE_pan", "NOTE_refuel" }, faded);
        Assert.All(LessonNotes, n => Assert.Null(Find(n)));
        // In each chain a note has hidden by the time the next first shows; equal times are
        // allowed.
        foreach (string[] chain in new[] { HoverNotes, TargetNotes })
            for (int i = 1; i < chain.Length; i++)
                Assert.True(hidden[chain[i - 1]] <= shown[chain[i]], chain[i]);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void AFreeFlightLevelShowsNoTutorialNote()
    {
        Load("Main_menu");
        PlayerPrefs.SetString("vehicle", "ka50");
        Host.Tap("simulation_btn");
        Host.Frames(2);
        Assert.Equal("Level_12_ka50", Application.loadedLevelName);
        Tap("Calibrate");
        Tap("engine_button");
        Run(4);
        SetLever(0.7f);
        Until(() => Dashboard_Gauges_Script.groundHit.distance > 2, 5);
        Tap("Hover");
        Run(6);
        Assert.False(Tutorial.tutorialOn);
        // No note was seen showing at any point during the run.
        Assert.Empty(shown);
        Assert.Empty(Host.errors);
    }

    static bool Shows(string name)
    {
        GameObject g = Find(name);
        // Find returns null for a destroyed note, so it counts as not showing.
        return g != null && g.guiTexture.enabled && g.guiTexture.color.a > 0;
    }

    /// <summary>No tutorial note on show covers the control.</summary>
    static void Clear(string control)
    {
        Vector2 centre = Host.Centre(Find(control).guiTexture);
        // Fails with the name of the visible note whose rectangle holds the control's centre.
        foreach (string note in LessonNotes.Concat(HoverNotes).Concat(TargetNotes).Concat(OtherNotes))
            Assert.False(note != control && Shows(note) && Find(note).guiTexture.HitTest(centre), $"{note} covers {control}");
    }

    void Tap(string control)
    {
        Clear(control);
        // Press, a recorded frame, lift, then another recorded frame.
        Host.Press(Host.Centre(Find(control).guiTexture));
        Step();
        Host.Lift();
        Step();
    }

    /// <summary>A frame, noting when each tutorial note first shows and then first hides.</summary>
    void Step()
    {
        Host.Frame();
        foreach (string note in LessonNotes.Concat(HoverNotes).Concat(TargetNotes).Concat(OtherNotes))
        {
            if (Shows(note)) shown.TryAdd(note, Time.time);
            else if (shown.ContainsKey(note)) hidden.TryAdd(note, Time.time);
            // A missing note reads alpha 0, so it counts as neither opaque nor faded.
            float alpha = Find(note)?.guiTexture.color.a ?? 0;
            if (alpha > 0.9f) opaque.Add(note);
            else if (alpha > 0 && alpha < 0.5f && opaque.Contains(note)) faded.Add(note);
        }
    }

    void Run(float seconds)
    {
        // The loop runs while i is below seconds divided by the frame time, so a fractional
        // quotient rounds up: 49.5 gives 50 frames.
        for (int i = 0; i < seconds / Host.FrameTime; i++) Step();
    }

    void Until(Func<bool> done, float seconds)
    {
        for (int i = 0; i < seconds / Host.FrameTime && !done(); i++) Step();
        // Checked again after the loop, so a timeout fails and reports the time reached.
        Assert.True(done(), $"still waiting at {Time.time:F2} s");
    }
}
