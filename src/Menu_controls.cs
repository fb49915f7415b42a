/// <summary>
/// Turns the menu's launch flags into a scene load and shows a full-screen loading image while it
/// starts. Start sizes the GUI texture to the screen, unpauses time and hides the image. Each
/// Update then checks simulation_btn.flySimulation first and ControlsInfo.flyTutorial second. It
/// picks a target scene name from Mission1.mission, Mission1.location and the stored "vehicle"
/// preference, adding an "LO_" prefix on low-resolution screens. It writes that name to the static
/// temp_load and then always loads the fixed scene "temp_scene", so temp_load must be set before
/// LoadLevel is called. Static fields carry state to other scripts and scenes.
/// </summary>
[System.Serializable]
public class Menu_controls : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Image put into the GUI texture when a load begins. Start hides it, and every branch that
    /// loads a scene shows it first.
    /// </summary>
    public UnityEngine.Texture2D loadingScreen;

    /// <summary>
    /// Start sets this to false, and Update sets it to true as soon as flySimulation is seen. It is
    /// static so code in other scripts can read it. Only this class writes it here.
    /// </summary>
    [System.NonSerialized]
    public static bool stopMusic;

    /// <summary>
    /// Copy of the persisted "tutorial" integer, taken once in Start. The tutorial branch of Update
    /// writes an incremented value back to PlayerPrefs but declares its own local variable, so this
    /// static field keeps the value read at Start.
    /// </summary>
    [System.NonSerialized]
    public static int tutorial;

    /// <summary>
    /// Name of the scene actually wanted, without the "temp_scene" indirection. It is always
    /// assigned immediately before Application.LoadLevel("temp_scene"), so it holds the latest
    /// chosen target.
    /// </summary>
    [System.NonSerialized]
    public static string temp_load;

    /// <summary>
    /// Runs once when the component starts. It stretches the GUI texture over the screen, clears
    /// the pause state and time scale left from earlier play, and hides the loading image until
    /// Update decides to load.
    /// </summary>
    public virtual void Start()
    {
        // A key that was never saved reads as 0, so a first run starts this counter at zero.
        tutorial = UnityEngine.PlayerPrefs.GetInt("tutorial");
        // Rect is a struct, so pixelInset returns a copy. Each field is changed on a local copy
        // and written back before the next property is read; changing the copy alone would have no
        // effect on the texture.
        UnityEngine.Rect inset = this.guiTexture.pixelInset;
        // Integer division centres the rectangle on the object's position. For example, with a
        // 1024×768 screen, x = -512 and y = -384, with width 1024 and height 768, so the image
        // covers the whole screen when the object sits at the screen centre.
        inset.x = -UnityEngine.Screen.width / 2;
        this.guiTexture.pixelInset = inset;
        inset = this.guiTexture.pixelInset;
        inset.y = -UnityEngine.Screen.height / 2;
        this.guiTexture.pixelInset = inset;
        inset = this.guiTexture.pixelInset;
        inset.width = UnityEngine.Screen.width;
        this.guiTexture.pixelInset = inset;
        inset = this.guiTexture.pixelInset;
        inset.height = UnityEngine.Screen.height;
        this.guiTexture.pixelInset = inset;
        // Clears the static pause flag and restores normal time, so the menu does not stay frozen
        // after a return from a paused scene.
        Pause_script.pauseValue = false;
        UnityEngine.Time.timeScale = 1;
        // Hidden until Update starts a load; every load branch turns it back on and sets
        // loadingScreen as its texture.
        this.guiTexture.enabled = false;
        // Reset here so the flag only turns true again after a simulation launch in this scene.
        stopMusic = false;
    }

    /// <summary>
    /// Polled every frame. simulation_btn.flySimulation has priority; the tutorial branch is
    /// checked only when it is false. If neither flag is set, nothing happens.
    /// </summary>
    public virtual void Update()
    {
        // Simulation launch. The mission code picks both the vehicle and the scene. A code not
        // listed below (for example 0 or 5) only sets stopMusic; no image is shown and no load
        // starts.
        if (simulation_btn.flySimulation == true) {
            // Set before the mission check, so music is flagged to stop even for codes that load
            // nothing.
            stopMusic = true;
            // Codes 10 to 19 and 110 are fixed missions. Each one writes its own vehicle into
            // PlayerPrefs, whatever vehicle was stored before. The scene number does not follow
            // the code: 12 → mission6, 13 → mission3 and 16 → mission2.
            if (Mission1.mission == 10) {
                this.guiTexture.enabled = true;
                this.guiTexture.texture = this.loadingScreen;
                // Saved before loading so it persists into the next scene through PlayerPrefs.
                UnityEngine.PlayerPrefs.SetString("vehicle", "uh60");
                // The low-resolution variant is chosen when Resolution_script.lowRes is set, or
                // when the screen is exactly 960 pixels wide. For example, lowRes false with width
                // 960 still gives "LO_mission0"; width 1024 gives "mission0".
                if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                    temp_load = "LO_mission0";
                    // The scene loaded is always "temp_scene"; the real target is only recorded in
                    // temp_load on the line before.
                    UnityEngine.Application.LoadLevel("temp_scene");
                } else {
                    temp_load = "mission0";
                    UnityEngine.Application.LoadLevel("temp_scene");
                }
            } else if (Mission1.mission == 11) {
                this.guiTexture.enabled = true;
                this.guiTexture.texture = this.loadingScreen;
                UnityEngine.PlayerPrefs.SetString("vehicle", "mi8");
                if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                    temp_load = "LO_mission1";
                    UnityEngine.Application.LoadLevel("temp_scene");
                } else {
                    temp_load = "mission1";
                    UnityEngine.Application.LoadLevel("temp_scene");
                }
            } else if (Mission1.mission == 12) {
                this.guiTexture.enabled = true;
                this.guiTexture.texture = this.loadingScreen;
                UnityEngine.PlayerPrefs.SetString("vehicle", "uh60");
                if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                    temp_load = "LO_mission6";
                    UnityEngine.Application.LoadLevel("temp_scene");
                } else {
                    temp_load = "mission6";
                    UnityEngine.Application.LoadLevel("temp_scene");
                }
            } else if (Mission1.mission == 13) {
                this.guiTexture.enabled = true;
                this.guiTexture.texture = this.loadingScreen;
                UnityEngine.PlayerPrefs.SetString("vehicle", "apache");
                if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                    temp_load = "LO_mission3";
                    UnityEngine.Application.LoadLevel("temp_scene");
                } else {
                    temp_load = "mission3";
                    UnityEngine.Application.LoadLevel("temp_scene");
                }
            } else if (Mission1.mission == 14) {
                this.guiTexture.enabled = true;
                this.guiTexture.texture = this.loadingScreen;
                UnityEngine.PlayerPrefs.SetString("vehicle", "oh6");
                if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                    temp_load = "LO_mission4";
                    UnityEngine.Application.LoadLevel("temp_scene");
                } else {
                    temp_load = "mission4";
                    UnityEngine.Application.LoadLevel("temp_scene");
                }
            } else if (Mission1.mission == 15) {
                this.guiTexture.enabled = true;
                this.guiTexture.texture = this.loadingScreen;
                UnityEngine.PlayerPrefs.SetString("vehicle", "uh1");
                if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                    temp_load = "LO_mission5";
                    UnityEngine.Application.LoadLevel("temp_scene");
                } else {
                    temp_load = "mission5";
                    UnityEngine.Application.LoadLevel("temp_scene");
                }
            } else if (Mission1.mission == 16) {
                this.guiTexture.enabled = true;
                this.guiTexture.texture = this.loadingScreen;
                UnityEngine.PlayerPrefs.SetString("vehicle", "uh60");
                if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                    temp_load = "LO_mission2";
                    UnityEngine.Application.LoadLevel("temp_scene");
                } else {
                    temp_load = "mission2";
                    UnityEngine.Application.LoadLevel("temp_scene");
                }
            } else if (Mission1.mission == 17) {
                this.guiTexture.enabled = true;
                this.guiTexture.texture = this.loadingScreen;
                UnityEngine.PlayerPrefs.SetString("vehicle", "mi24");
                if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                    temp_load = "LO_mission7";
                    UnityEngine.Application.LoadLevel("temp_scene");
                } else {
                    temp_load = "mission7";
                    UnityEngine.Application.LoadLevel("temp_scene");
                }
            } else if (Mission1.mission == 18) {
                this.guiTexture.enabled = true;
                this.guiTexture.texture = this.loadingScreen;
                UnityEngine.PlayerPrefs.SetString("vehicle", "ka50");
                if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                    temp_load = "LO_mission8";
                    UnityEngine.Application.LoadLevel("temp_scene");
                } else {
                    temp_load = "mission8";
                    UnityEngine.Application.LoadLevel("temp_scene");
                }
            } else if (Mission1.mission == 19) {
                this.guiTexture.enabled = true;
                this.guiTexture.texture = this.loadingScreen;
                UnityEngine.PlayerPrefs.SetString("vehicle", "uh60");
                if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                    temp_load = "LO_mission9";
                    UnityEngine.Application.LoadLevel("temp_scene");
                } else {
                    temp_load = "mission9";
                    UnityEngine.Application.LoadLevel("temp_scene");
                }
            } else if (Mission1.mission == 110) {
                this.guiTexture.enabled = true;
                this.guiTexture.texture = this.loadingScreen;
                UnityEngine.PlayerPrefs.SetString("vehicle", "mi24");
                if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                    temp_load = "LO_mission10";
                    UnityEngine.Application.LoadLevel("temp_scene");
                } else {
                    temp_load = "mission10";
                    UnityEngine.Application.LoadLevel("temp_scene");
                }
            } else if (Mission1.mission == 1) {
                this.guiTexture.enabled = true;
                this.guiTexture.texture = this.loadingScreen;
                // The ifs are independent rather than chained with else, but each checks a
                // different vehicle and location pair, so at most one matches in a frame. If none
                // matches (for example, an unsaved vehicle, which reads as an empty string), the
                // loading image is shown and no scene is loaded that frame.
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "uh60" && Mission1.location == "desert") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_10_uh60";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_10_uh60";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "uh60" && Mission1.location == "mountains") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_9_uh60";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_9_uh60";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "uh60" && Mission1.location == "tropical") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_11_uh60";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_11_uh60";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "uh60" && Mission1.location == "carrier") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_12_uh60";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_12_uh60";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                // The same four locations follow for "mi8", with the same location-to-level
                // numbers as for "uh60".
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "mi8" && Mission1.location == "mountains") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_9_mi8";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_9_mi8";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "mi8" && Mission1.location == "desert") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_10_mi8";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_10_mi8";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "mi8" && Mission1.location == "tropical") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_11_mi8";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_11_mi8";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "mi8" && Mission1.location == "carrier") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_12_mi8";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_12_mi8";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                // The "apache" blocks use the same location-to-level mapping.
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "apache" && Mission1.location == "mountains") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_9_apache";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_9_apache";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "apache" && Mission1.location == "desert") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_10_apache";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_10_apache";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "apache" && Mission1.location == "tropical") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_11_apache";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_11_apache";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "apache" && Mission1.location == "carrier") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_12_apache";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_12_apache";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                // The "uh1" blocks use the same location-to-level mapping.
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "uh1" && Mission1.location == "mountains") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_9_uh1";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_9_uh1";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "uh1" && Mission1.location == "desert") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_10_uh1";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_10_uh1";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "uh1" && Mission1.location == "tropical") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_11_uh1";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_11_uh1";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "uh1" && Mission1.location == "carrier") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_12_uh1";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_12_uh1";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                // The "oh6" blocks use the same location-to-level mapping.
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "oh6" && Mission1.location == "mountains") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_9_oh6";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_9_oh6";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "oh6" && Mission1.location == "desert") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_10_oh6";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_10_oh6";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "oh6" && Mission1.location == "tropical") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_11_oh6";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_11_oh6";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "oh6" && Mission1.location == "carrier") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_12_oh6";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_12_oh6";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                // The "mi24" blocks use the same location-to-level mapping.
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "mi24" && Mission1.location == "mountains") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_9_mi24";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_9_mi24";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "mi24" && Mission1.location == "desert") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_10_mi24";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_10_mi24";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "mi24" && Mission1.location == "tropical") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_11_mi24";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_11_mi24";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "mi24" && Mission1.location == "carrier") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_12_mi24";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_12_mi24";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                // The "ka50" blocks are the last vehicle in this chain. An unlisted vehicle name
                // falls through all of them.
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "ka50" && Mission1.location == "mountains") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_9_ka50";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_9_ka50";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "ka50" && Mission1.location == "desert") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_10_ka50";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_10_ka50";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "ka50" && Mission1.location == "tropical") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_11_ka50";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_11_ka50";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
                if (UnityEngine.PlayerPrefs.GetString("vehicle") == "ka50" && Mission1.location == "carrier") {
                    if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                        temp_load = "LO_Level_12_ka50";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    } else {
                        temp_load = "Level_12_ka50";
                        UnityEngine.Application.LoadLevel("temp_scene");
                    }
                }
            }
        } else if (ControlsInfo.flyTutorial == true) {
            // Tutorial launch, reached only when flySimulation is false. The loading image is
            // shown before the vehicle is checked, so it appears even if no tutorial scene
            // matches.
            this.guiTexture.enabled = true;
            this.guiTexture.texture = this.loadingScreen;
            // This local shadows the static field of the same name. Only PlayerPrefs is updated
            // here, not Menu_controls.tutorial.
            var tutorial = UnityEngine.PlayerPrefs.GetInt("tutorial");
            // Adds one to the persisted count each time this branch runs. For example, a stored 2
            // becomes 3. This write happens on every Update in which flyTutorial is true and
            // flySimulation is false.
            UnityEngine.PlayerPrefs.SetInt("tutorial", tutorial + 1);
            // Every tutorial uses location level 11 with a "_tutorial" suffix, chosen only by the
            // stored vehicle. Mission1.location is not read here.
            if (UnityEngine.PlayerPrefs.GetString("vehicle") == "uh60") {
                if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                    temp_load = "LO_Level_11_uh60_tutorial";
                    UnityEngine.Application.LoadLevel("temp_scene");
                } else {
                    temp_load = "Level_11_uh60_tutorial";
                    UnityEngine.Application.LoadLevel("temp_scene");
                }
            }
            if (UnityEngine.PlayerPrefs.GetString("vehicle") == "mi8") {
                if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                    temp_load = "LO_Level_11_mi8_tutorial";
                    UnityEngine.Application.LoadLevel("temp_scene");
                } else {
                    temp_load = "Level_11_mi8_tutorial";
                    UnityEngine.Application.LoadLevel("temp_scene");
                }
            }
            if (UnityEngine.PlayerPrefs.GetString("vehicle") == "apache") {
                if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                    temp_load = "LO_Level_11_apache_tutorial";
                    UnityEngine.Application.LoadLevel("temp_scene");
                } else {
                    temp_load = "Level_11_apache_tutorial";
                    UnityEngine.Application.LoadLevel("temp_scene");
                }
            }
            if (UnityEngine.PlayerPrefs.GetString("vehicle") == "uh1") {
                if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                    temp_load = "LO_Level_11_uh1_tutorial";
                    UnityEngine.Application.LoadLevel("temp_scene");
                } else {
                    temp_load = "Level_11_uh1_tutorial";
                    UnityEngine.Application.LoadLevel("temp_scene");
                }
            }
            if (UnityEngine.PlayerPrefs.GetString("vehicle") == "oh6") {
                if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                    temp_load = "LO_Level_11_oh6_tutorial";
                    UnityEngine.Application.LoadLevel("temp_scene");
                } else {
                    temp_load = "Level_11_oh6_tutorial";
                    UnityEngine.Application.LoadLevel("temp_scene");
                }
            }
            if (UnityEngine.PlayerPrefs.GetString("vehicle") == "mi24") {
                if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                    temp_load = "LO_Level_11_mi24_tutorial";
                    UnityEngine.Application.LoadLevel("temp_scene");
                } else {
                    temp_load = "Level_11_mi24_tutorial";
                    UnityEngine.Application.LoadLevel("temp_scene");
                }
            }
            // An unknown or empty stored vehicle matches none of these, so the count has already
            // been incremented but no scene is loaded.
            if (UnityEngine.PlayerPrefs.GetString("vehicle") == "ka50") {
                if (Resolution_script.lowRes == true || UnityEngine.Screen.width == 960) {
                    temp_load = "LO_Level_11_ka50_tutorial";
                    UnityEngine.Application.LoadLevel("temp_scene");
                } else {
                    temp_load = "Level_11_ka50_tutorial";
                    UnityEngine.Application.LoadLevel("temp_scene");
                }
            }
        }
    }

    /// <summary>
    /// Coroutine that does something only if flySimulation is true when it starts. It then waits
    /// half a second of scaled time and shows the loading image.
    /// </summary>
    public virtual System.Collections.IEnumerator Delay()
    {
        if (simulation_btn.flySimulation == true) {
            // WaitForSeconds uses scaled time, so with Time.timeScale at 0 this wait would not
            // finish. Start sets the scale to 1.
            yield return new UnityEngine.WaitForSeconds(0.5f);
            this.guiTexture.enabled = true;
            this.guiTexture.texture = this.loadingScreen;
            // Ends one frame after the image is shown; it loads no scene.
            yield return null;
        }
    }

    /// <summary>
    /// Coroutine that waits three seconds of scaled time and then one more frame. It changes no
    /// state and loads no scene.
    /// </summary>
    public virtual System.Collections.IEnumerator LoadScene()
    {
        yield return new UnityEngine.WaitForSeconds(3);
        yield return null;
    }
}
