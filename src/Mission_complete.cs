/*
 * Detects the end of the current mission and shows a completion banner. Each frame Update checks
 * the completion flag of the mission selected by target_waypoint.missionNr. If the helicopter has
 * not crashed and the static missionComplete flag is still false, it stores progress in
 * PlayerPrefs, raises that flag so the work runs once, and starts Delay. Delay waits, plays the
 * attached audio, then shows and fades the guiTexture. Only while showGUI is true can a click on
 * that texture return to the menu scene. OnApplicationQuit writes the mission number again if the
 * flag was raised.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Mission_complete : MonoBehaviour
{
    [System.NonSerialized]
    public static bool missionComplete;
    public Texture2D guiComplete;
    [System.NonSerialized]
    public static int levelNumber;
    public AudioClip audioBeep;
    /// <summary>
    /// True only from the moment Delay shows the banner until it hides it; it gates the click
    /// handler, so clicks before the banner appears do nothing.
    /// </summary>
    public bool showGUI;
    public void Start()
    {
    }

    /// <summary>
    /// Static fields keep their values across scene loads, so the flag is cleared here; left true
    /// from an earlier mission, it would stop Update from ever detecting completion. The banner
    /// stays hidden until Delay enables it.
    /// </summary>
    public void Awake()
    {
        useGUILayout = false;
        missionComplete = false;
        guiTexture.enabled = false;
        showGUI = false;
    }

    public void Update()
    {
        // Only a left click that lands on the visible banner counts. The freeflight preference
        // records whether GUI_guit.mission_GO exists at that moment: 0 when it does, 1 when it is
        // null.
        if (showGUI == true&&Input.GetMouseButtonDown(0)&&guiTexture.HitTest(Input.mousePosition))
        {
            Mission_complete.missionComplete = true;
            if (GUI_guit.mission_GO != null)
            {
                PlayerPrefs.SetInt("freeflight", 0);
            }
            else
            {
                PlayerPrefs.SetInt("freeflight", 1);
            }
            if (Resolution_script.lowRes == true)
            {
                Application.LoadLevel("temp_scene_menu");
            }
            else
            {
                Application.LoadLevel("temp_scene_menu");
            }
        }
        // Each block repeats one pattern for missions 0 to 10. For example, with missionNr 3,
        // Complete_mission_3.complete true and no crash, the first such frame writes
        // mission_complete 3 and level3 1, raises the flag and starts Delay.
        if (target_waypoint.missionNr == 0)
        {
            if (Complete_mission_0.complete == true)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (Mission_complete.missionComplete != true)
                    {
                        PlayerPrefs.SetInt("mission_complete", 0);
                        PlayerPrefs.SetInt("level0", 1);
                        // Raising the flag before the coroutine starts keeps the next frame from
                        // writing these keys and starting Delay a second time.
                        Mission_complete.missionComplete = true;
                        this.StartCoroutine(Delay());
                    }
                }
            }
        }
        if (target_waypoint.missionNr == 1)
        {
            if (Complete_mission_1.complete == true)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (Mission_complete.missionComplete != true)
                    {
                        PlayerPrefs.SetInt("mission_complete", 1);
                        PlayerPrefs.SetInt("level1", 1);
                        Mission_complete.missionComplete = true;
                        this.StartCoroutine(Delay());
                    }
                }
            }
        }
        if (target_waypoint.missionNr == 2)
        {
            if (Complete_mission_2.complete == true)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (Mission_complete.missionComplete != true)
                    {
                        PlayerPrefs.SetInt("mission_complete", 2);
                        PlayerPrefs.SetInt("level2", 1);
                        Mission_complete.missionComplete = true;
                        this.StartCoroutine(Delay());
                    }
                }
            }
        }
        if (target_waypoint.missionNr == 3)
        {
            if (Complete_mission_3.complete == true)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (Mission_complete.missionComplete != true)
                    {
                        PlayerPrefs.SetInt("mission_complete", 3);
                        PlayerPrefs.SetInt("level3", 1);
                        Mission_complete.missionComplete = true;
                        this.StartCoroutine(Delay());
                    }
                }
            }
        }

        if (target_waypoint.missionNr == 4)
        {
            if (Complete_mission_4.complete == true)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (Mission_complete.missionComplete != true)
                    {
                        PlayerPrefs.SetInt("mission_complete", 4);
                        PlayerPrefs.SetInt("level4", 1);
                        Mission_complete.missionComplete = true;
                        this.StartCoroutine(Delay());
                    }
                }
            }
        }
        if (target_waypoint.missionNr == 5)
        {
            if (Complete_mission_5.complete == true)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (Mission_complete.missionComplete != true)
                    {
                        PlayerPrefs.SetInt("mission_complete", 5);
                        PlayerPrefs.SetInt("level5", 1);
                        Mission_complete.missionComplete = true;
                        this.StartCoroutine(Delay());
                    }
                }
            }
        }
        if (target_waypoint.missionNr == 6)
        {
            if (Complete_mission_6.complete == true)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (Mission_complete.missionComplete != true)
                    {
                        PlayerPrefs.SetInt("mission_complete", 6);
                        PlayerPrefs.SetInt("level6", 1);
                        Mission_complete.missionComplete = true;
                        this.StartCoroutine(Delay());
                    }
                }
            }
        }
        if (target_waypoint.missionNr == 7)
        {
            if (Complete_mission_7.complete == true)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (Mission_complete.missionComplete != true)
                    {
                        PlayerPrefs.SetInt("mission_complete", 7);
                        PlayerPrefs.SetInt("level7", 1);
                        Mission_complete.missionComplete = true;
                        this.StartCoroutine(Delay());
                    }
                }
            }
        }

        if (target_waypoint.missionNr == 8)
        {
            if (Complete_mission_8.complete == true)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (Mission_complete.missionComplete != true)
                    {
                        PlayerPrefs.SetInt("mission_complete", 8);
                        PlayerPrefs.SetInt("level8", 1);
                        Mission_complete.missionComplete = true;
                        this.StartCoroutine(Delay());
                    }
                }
            }
        }

        if (target_waypoint.missionNr == 9)
        {
            if (Complete_mission_9.complete == true)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (Mission_complete.missionComplete != true)
                    {
                        PlayerPrefs.SetInt("mission_complete", 9);
                        PlayerPrefs.SetInt("level9", 1);
                        Mission_complete.missionComplete = true;
                        this.StartCoroutine(Delay());
                    }
                }
            }
        }
        // Missions above 10 have no completion block in this method, so for them this frame check
        // never fires.
        if (target_waypoint.missionNr == 10)
        {
            if (Complete_mission_10.complete == true)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (Mission_complete.missionComplete != true)
                    {
                        PlayerPrefs.SetInt("mission_complete", 10);
                        PlayerPrefs.SetInt("level10", 1);
                        Mission_complete.missionComplete = true;
                        this.StartCoroutine(Delay());
                    }
                }
            }
        }
    }

    /// <summary>
    /// After completion it waits 2 s, plays the clip on the AudioSource and shows the banner. It
    /// then waits for the whole fade, which takes about 8 s with these arguments (see Fade), plus
    /// one frame. The banner stays 7 s more and is hidden, and mission_complete is reset to 0.
    /// </summary>
    public IEnumerator Delay()
    {
        yield return new WaitForSeconds(2);
        audio.Play();
        guiTexture.enabled = true;
        guiTexture.texture = guiComplete;
        showGUI = true;
        yield return StartCoroutine(Fade(1f, 0f, 2f));
        yield return null;
        yield return new WaitForSeconds(7);
        guiTexture.enabled = false;
        showGUI = false;
        // Clears the mission number written in Update. If the click loads the menu first, this
        // object and its coroutine end before this step, so the stored number is kept.
        PlayerPrefs.SetInt("mission_complete", 0);
        yield return null;
    }

    /// <summary>
    /// Moves the texture alpha from startLevel to endLevel. Each frame t grows by deltaTime times
    /// 0.25/duration, so the loop lasts about four times duration. With duration 2, speed is 0.125
    /// per second: alpha is 0.5 at about 4 s and stops just above 0 at about 8 s. The last value
    /// set is the one computed before t reached 1.
    /// </summary>
    public IEnumerator Fade(float startLevel, float endLevel, float duration)
    {
        float speed = 0.25f / duration;
        float t = 0;
        while (t < 1f)
        {
            float alpha = Mathf.Lerp(startLevel, endLevel, t);
            // Color is a struct, so a copy is edited and assigned back; assigning
            // guiTexture.color.a directly would not compile.
            Color guiTextureColor = guiTexture.color;
            guiTextureColor.a = alpha;
            guiTexture.color = guiTextureColor;
            yield return null;
            t += Time.deltaTime * speed;
        }
    }

    /// <summary>
    /// Acts only when the flag is raised, rewriting mission_complete with missionNr and so undoing
    /// any reset Delay made. Each case writes its own number, so values 0 to 13 are stored as they
    /// are, and any other number leaves the key unchanged.
    /// </summary>
    public void OnApplicationQuit()
    {
        if (Mission_complete.missionComplete == true)
        {
            switch (target_waypoint.missionNr)
            {
                case 0:
                    PlayerPrefs.SetInt("mission_complete", 0);
                    break;
                case 1:
                    PlayerPrefs.SetInt("mission_complete", 1);
                    break;
                case 2:
                    PlayerPrefs.SetInt("mission_complete", 2);
                    break;
                case 3:
                    PlayerPrefs.SetInt("mission_complete", 3);
                    break;
                case 4:
                    PlayerPrefs.SetInt("mission_complete", 4);
                    break;
                case 5:
                    PlayerPrefs.SetInt("mission_complete", 5);
                    break;
                case 6:
                    PlayerPrefs.SetInt("mission_complete", 6);
                    break;
                case 7:
                    PlayerPrefs.SetInt("mission_complete", 7);
                    break;
                case 8:
                    PlayerPrefs.SetInt("mission_complete", 8);
                    break;
                case 9:
                    PlayerPrefs.SetInt("mission_complete", 9);
                    break;
                case 10:
                    PlayerPrefs.SetInt("mission_complete", 10);
                    break;
                case 11:
                    PlayerPrefs.SetInt("mission_complete", 11);
                    break;
                case 12:
                    PlayerPrefs.SetInt("mission_complete", 12);
                    break;
                case 13:
                    PlayerPrefs.SetInt("mission_complete", 13);
                    break;
            }
        }
    }
    
}
