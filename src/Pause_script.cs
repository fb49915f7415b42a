/// <summary>
/// Shows a resume button and freezes game time and audio while the static pauseValue is true. Being
/// public and static, pauseValue is shared by every instance and can be set by any script;
/// OnApplicationPause sets it, and a click on the button clears it. Update applies the flag every
/// frame, either stopping time, pausing audio and showing the button with guiResume, or restoring
/// time and audio and hiding the button. Start sizes the button from the exact screen width.
/// </summary>
[System.Serializable]
public class Pause_script : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture2D guiResume;
    [System.NonSerialized]
    public static bool pauseValue;
    
    public virtual void Start()
    {
        pauseValue = false;
        // Only widths of exactly 2560, 1920, 1280, 1440 or 1024, or anything below 1024, change
        // the inset; any other width, such as 1366, keeps the inset set in the editor.
        if (UnityEngine.Screen.width == 2560)
        {
            this.guiTexture.pixelInset = new UnityEngine.Rect(0, 0, 400, 180);
        }
        else
        {
            if (UnityEngine.Screen.width == 1920)
            {
                this.guiTexture.pixelInset = new UnityEngine.Rect(0, 0, 300f, 135f);
            }
            else
            {
                if (UnityEngine.Screen.width == 1280)
                {
                    this.guiTexture.pixelInset = new UnityEngine.Rect(0, 0, 200, 90);
                }
                else
                {
                    if (UnityEngine.Screen.width == 1440)
                    {
                        this.guiTexture.pixelInset = new UnityEngine.Rect(0, 0, 200, 90);
                    }
                    else
                    {
                        if (UnityEngine.Screen.width == 1024)
                        {
                            // At 1024 and below, the button keeps the 200x90 size but is offset by
                            // -20 horizontally and by 10, or 15 below 1024, vertically.
                            this.guiTexture.pixelInset = new UnityEngine.Rect(-20, 10, 200, 90);
                        }
                        else
                        {
                            if (UnityEngine.Screen.width < 1024)
                            {
                                this.guiTexture.pixelInset = new UnityEngine.Rect(-20, 15, 200, 90);
                            }
                        }
                    }
                }
            }
        }
    }
    
    public virtual void Awake()
    {
        pauseValue = false;
        this.useGUILayout = false;
        // The button stays hidden until the first frame that pauseValue is true.
        this.guiTexture.enabled = false;
    }
    
    public virtual void Update()
    {
        // This runs every frame, so while unpaused any other value written to timeScale is
        // replaced by 1 on this script's next Update.
        if (pauseValue == true)
        {
            UnityEngine.Time.timeScale = 0;
            UnityEngine.AudioListener.pause = true;
            this.guiTexture.enabled = true;
            this.guiTexture.texture = guiResume;
        }
        else
        {
            UnityEngine.Time.timeScale = 1;
            UnityEngine.AudioListener.pause = false;
            this.guiTexture.enabled = false;
        }
        // The click is tested after the state is applied, so a resume click takes effect on the
        // next frame.
        if (UnityEngine.Input.GetMouseButtonDown(0))
        {
            if (this.guiTexture.HitTest(UnityEngine.Input.mousePosition))
            {
                pauseValue = false;
            }
        }
    }
    
    public virtual System.Collections.IEnumerator Delay()
    {
        // WaitForSeconds counts scaled time and would never finish at timeScale 0, so time is
        // restored before the 0.5 second wait.
        UnityEngine.Time.timeScale = 1;
        yield return new UnityEngine.WaitForSeconds(0.5f);
        pauseValue = false;
        yield return null;
    }
    
    public virtual void OnApplicationPause()
    {
        // This method only ever sets the flag, so the game stays paused until the button is
        // clicked.
        pauseValue = true;
    }
}
