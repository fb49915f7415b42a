/// <summary>
/// Shows a refuel button while Refuel_Script.inRefuelCollider is true. A tap plays a click, sets
/// Fuel.refuel, and resets the ammunition of each weapon script and the missile count. The first
/// refuel ever also earns an achievement, which is stored in the PlayerPrefs key "refuel" and
/// announced by a sound on the _Achievements object. Outside the trigger the button hides and the
/// refuel flags are cleared every frame. Start sets the button size from the exact screen width.
/// </summary>
[System.Serializable]
public class Refuel_button_script : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture2D refuelBtn;
    public UnityEngine.AudioClip audioClick;
    [System.NonSerialized]
    public static bool refuelBtnPressed;
    [System.NonSerialized]
    public static bool refueled;
    public U3DXT.iOS.GameKit.GameKitXT csScript;
    [System.NonSerialized]
    public static bool refuel_achievement;
    public UnityEngine.GameObject achievement_audio;
    [System.NonSerialized]
    public static int leaderBoard;
    
    
    public virtual void Start()
    {
        // The button is 128 at width 2560, 96 at 1920, and 64 at 1280, 1440, 1024 or below 1024;
        // any other width keeps the inset set in the editor.
        if (UnityEngine.Screen.width == 2560)
        {
            this.guiTexture.pixelInset = new UnityEngine.Rect(0, 0, 128, 128);
        }
        else
        {
            if (UnityEngine.Screen.width == 1920)
            {
                this.guiTexture.pixelInset = new UnityEngine.Rect(0, 0, 96f, 96f);
            }
            else
            {
                if (UnityEngine.Screen.width == 1280)
                {
                    this.guiTexture.pixelInset = new UnityEngine.Rect(0, 0, 64, 64);
                }
                else
                {
                    if (UnityEngine.Screen.width == 1440)
                    {
                        this.guiTexture.pixelInset = new UnityEngine.Rect(0, 0, 64, 64);
                    }
                    else
                    {
                        if (UnityEngine.Screen.width == 1024)
                        {
                            this.guiTexture.pixelInset = new UnityEngine.Rect(0, 0, 64, 64);
                        }
                        else
                        {
                            if (UnityEngine.Screen.width < 1024)
                            {
                                this.guiTexture.pixelInset = new UnityEngine.Rect(0, 0, 64, 64);
                            }
                        }
                    }
                }
            }
        }
    }
    
    public virtual void Awake()
    {
        this.useGUILayout = false;
        refuelBtnPressed = false;
        // The refuel flag is cleared at load, so refuelling only starts from a tap.
        Fuel.refuel = false;
        // GetInt returns 0 for a missing key, so a fresh install counts the achievement as not yet
        // earned.
        if (UnityEngine.PlayerPrefs.GetInt("refuel") == 0)
        {
            refuel_achievement = false;
            // achievement_audio is only looked up here, when the achievement is still open; it is
            // only played under that same condition.
            this.achievement_audio = UnityEngine.GameObject.Find("_Achievements");
        }
        else
        {
            refuel_achievement = true;
        }
    }
    
    public virtual void Update()
    {
        if (Refuel_Script.inRefuelCollider == true)
        {
            // The texture is assigned again every frame while the helicopter is inside the
            // trigger.
            this.guiTexture.enabled = true;
            this.guiTexture.texture = refuelBtn;
            if (UnityEngine.Input.GetMouseButtonDown(0))
            {
                // The tap needs only inRefuelCollider; refuelReady is not read here.
                if (this.guiTexture.HitTest(UnityEngine.Input.mousePosition))
                {
                    this.audio.Play();
                    refuelBtnPressed = true;
                    Fuel.refuel = true;
                    // The gun scripts get fixed counts, while the rockets and missiles get their
                    // scripts' default_amount.
                    oh6_gun.bullet_amount = 2000;
                    uh60_gun.bullet_amount = 2500;
                    apache_gun.bullet_amount = 1200;
                    apache_rockets.bullet_amount = apache_rockets.default_amount;
                    Create_missile.helfire_number = Create_missile.default_amount;
                    // refueled stays true after the tap. In this class only Awake clears
                    // refuelBtnPressed, and nothing clears refueled; Fuel.refuel ends off the pad.
                    refueled = true;
                    // The first refuel ever earns its achievement.
                    if (!refuel_achievement)
                    {
                        refuel_achievement = true;
                        // Saving the key makes Awake mark the achievement as earned on later
                        // loads.
                        UnityEngine.PlayerPrefs.SetInt("refuel", 1);
                        this.achievement_audio.audio.Play();
                    }
                }
            }
        }
        else
        {
            // Outside the trigger, the button hides, and refuelReady and the refuel are forced
            // false every frame.
            this.guiTexture.enabled = false;
            Refuel_Script.refuelReady = false;
            Fuel.refuel = false;
        }
    }
}
