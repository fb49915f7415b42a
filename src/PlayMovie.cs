/// <summary>
/// Plays the tutorial video when its on-screen texture is clicked, picking the low or high quality
/// file from Resolution_script.lowRes, which is checked every frame. A click sound plays first, and
/// the movie is shown on black and stops on any input.
/// </summary>
[System.Serializable]
public class PlayMovie : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture2D tutorialGUI;
    
    public virtual void Awake()
    {
        this.guiTexture.texture = tutorialGUI;
    }
    
    public virtual void Update()
    {
        // The two branches differ only in the movie file name.
        if (Resolution_script.lowRes != false)
        {
            if (UnityEngine.Input.GetMouseButtonDown(0))
            {
                if (this.guiTexture.HitTest(UnityEngine.Input.mousePosition))
                {
                    this.audio.Play();
                    UnityEngine.iPhoneUtils.PlayMovie("Tutorial_v1_LO.mp4", UnityEngine.Color.black, UnityEngine.iPhoneMovieControlMode.CancelOnInput);
                }
            }
        }
        else
        {
            if (UnityEngine.Input.GetMouseButtonDown(0))
            {
                if (this.guiTexture.HitTest(UnityEngine.Input.mousePosition))
                {
                    this.audio.Play();
                    UnityEngine.iPhoneUtils.PlayMovie("Tutorial_v1_HI.mp4", UnityEngine.Color.black, UnityEngine.iPhoneMovieControlMode.CancelOnInput);
                }
            }
        }
    }
}
