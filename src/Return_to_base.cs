/// <summary>
/// Shows a mission-complete notice once the current mission's goal is met. Update compares
/// target_waypoint.missionNr with a completion flag held by another script for each mission, and
/// skips the notice if the helicopter has crashed. Missions 3 to 6 and the second goal of mission
/// 10 are also skipped when the mission has failed. The show flag, or show2 for the second goal of
/// missions 6 and 10, latches so each notice starts Delay only once. Delay plays a sound, shows the
/// texture, fades it, hides it, and writes mission_complete.
/// </summary>
[System.Serializable]
public class Return_to_base : UnityEngine.MonoBehaviour
{
    public bool show;
    public UnityEngine.Texture2D tex;
    public UnityEngine.Texture2D tex_2;
    public bool show2;
    
    public virtual void Awake()
    {
        // The latches start false, and nothing here sets them back, so each notice fires at most
        // once per scene load.
        this.show = false;
        this.show2 = false;
        // tex is the default texture; missions 6, 9 and 10 assign it again because tex_2 may have
        // replaced it.
        this.guiTexture.texture = this.tex;
        this.guiTexture.enabled = false;
    }
    
    public virtual void Update()
    {
        // The mission checks are separate ifs, but missionNr holds a single value, so only one
        // block matches in each frame.
        if (target_waypoint.missionNr == 1)
        {
            if (target_waypoint.waypoint3_reached == true)
            {
                if (!helicopter_script.crashedHelicopter)
                {
                    if (!this.show)
                    {
                        this.show = true;
                        StartCoroutine(Delay());
                    }
                }
            }
        }
        if (target_waypoint.missionNr == 2)
        {
            // Missions 2 and 5 and the first goal of mission 10 all use
            // trigger_landing_vip.splneno as their goal.
            if (trigger_landing_vip.splneno == true)
            {
                if (!helicopter_script.crashedHelicopter)
                {
                    if (!this.show)
                    {
                        this.show = true;
                        StartCoroutine(Delay());
                    }
                }
            }
        }
        if (target_waypoint.missionNr == 3)
        {
            if (!Mission_failed.missionFailed)
            {
                if (most_vip.splneno == true)
                {
                    if (!helicopter_script.crashedHelicopter)
                    {
                        if (!this.show)
                        {
                            this.show = true;
                            StartCoroutine(Delay());
                        }
                    }
                }
            }
        }
        if (target_waypoint.missionNr == 4)
        {
            if (!Mission_failed.missionFailed)
            {
                if (lod_vip.splneno == true)
                {
                    if (!helicopter_script.crashedHelicopter)
                    {
                        if (!this.show)
                        {
                            this.show = true;
                            StartCoroutine(Delay());
                        }
                    }
                }
            }
        }
        if (target_waypoint.missionNr == 5)
        {
            if (!Mission_failed.missionFailed)
            {
                if (trigger_landing_vip.splneno == true)
                {
                    if (!helicopter_script.crashedHelicopter)
                    {
                        if (!this.show)
                        {
                            this.show = true;
                            StartCoroutine(Delay());
                        }
                    }
                }
            }
        }
        if (target_waypoint.missionNr == 6)
        {
            if (!Mission_failed.missionFailed)
            {
                // Mission 6 has two goals: trigger_landing_in shows tex through show, and
                // trigger_landing shows tex_2 through show2. If both are met in the same frame,
                // tex_2 is assigned last, so both Delay runs display tex_2 on the one texture.
                if (trigger_landing_in.splneno == true)
                {
                    if (!helicopter_script.crashedHelicopter)
                    {
                        if (!this.show)
                        {
                            this.guiTexture.texture = tex;
                            this.show = true;
                            StartCoroutine(Delay());
                        }
                    }
                }
            }
            if (!Mission_failed.missionFailed)
            {
                if (trigger_landing.splneno == true)
                {
                    if (!helicopter_script.crashedHelicopter)
                    {
                        if (!this.show2)
                        {
                            this.guiTexture.texture = tex_2;
                            this.show2 = true;
                            StartCoroutine(Delay());
                        }
                    }
                }
            }
        }
        if (target_waypoint.missionNr == 7)
        {
            if (target_waypoint.waypoint2_reached == true)
            {
                if (!helicopter_script.crashedHelicopter)
                {
                    if (!this.show)
                    {
                        this.show = true;
                        StartCoroutine(Delay());
                    }
                }
            }
        }
        if (target_waypoint.missionNr == 8)
        {
            if (Complete_mission_8.splneno == true)
            {
                if (!helicopter_script.crashedHelicopter)
                {
                    if (!this.show)
                    {
                        this.show = true;
                        StartCoroutine(Delay());
                    }
                }
            }
        }
        if (target_waypoint.missionNr == 9)
        {
            if (Complete_mission_9.splneno == true)
            {
                if (!helicopter_script.crashedHelicopter)
                {
                    if (!this.show)
                    {
                        this.guiTexture.texture = tex;
                        this.show = true;
                        StartCoroutine(Delay());
                    }
                }
            }
        }
        if (target_waypoint.missionNr == 10)
        {
            // Unlike its second goal, the first goal of mission 10 does not check missionFailed.
            if (trigger_landing_vip.splneno == true)
            {
                if (!helicopter_script.crashedHelicopter)
                {
                    if (!this.show)
                    {
                        this.guiTexture.texture = tex;
                        this.show = true;
                        StartCoroutine(Delay());
                    }
                }
            }
            if (!Mission_failed.missionFailed)
            {
                if (Complete_mission_10.splneno == true)
                {
                    if (!helicopter_script.crashedHelicopter)
                    {
                        if (!this.show2)
                        {
                            this.guiTexture.texture = tex_2;
                            this.show2 = true;
                            StartCoroutine(Delay());
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Both waits use scaled time, so while Pause_script keeps timeScale at 0 the notice waits as
    /// well.
    /// </summary>
    public virtual System.Collections.IEnumerator Delay()
    {
        yield return new UnityEngine.WaitForSeconds(2);
        this.audio.Play();
        this.guiTexture.enabled = true;
        // Waits for the fade to finish. With a duration of 2, the speed is 0.125 per second, so
        // the fade takes about 8 seconds.
        yield return StartCoroutine(Fade(1f, 0, 2f));
        yield return null;
        yield return new UnityEngine.WaitForSeconds(7);
        this.guiTexture.enabled = false;
        // The mission_complete key is set to 0 only after the notice has been hidden.
        UnityEngine.PlayerPrefs.SetInt("mission_complete", 0);
        yield return null;
    }
    
    public virtual System.Collections.IEnumerator Fade(float startLevel, float endLevel, float duration)
    {
        // t runs from 0 to 1 at 0.25 / duration per second, so the fade takes 4 × duration
        // seconds.
        var speed = 0.25f / duration;
        float t = 0;
        while (t < 1)
        {
            // Color is a struct, so the alpha is changed on a copy and then written back.
            UnityEngine.Color col = this.guiTexture.color;
            col.a = UnityEngine.Mathf.Lerp(startLevel, endLevel, t);
            this.guiTexture.color = col;
            yield return null;
            // t advances after each yield, so the first frame shows startLevel exactly, and the
            // loop ends before the alpha reaches endLevel.
            t += UnityEngine.Time.deltaTime * speed;
        }
    }
}
