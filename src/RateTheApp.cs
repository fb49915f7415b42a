/// <summary>
/// Shows a rate-the-app icon and, when it is clicked, asks the object named KTAppRater to show its
/// rating popup. Start sets the icon size from the exact screen width.
/// </summary>
[System.Serializable]
public class RateTheApp : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture2D rateIcon;
    public UnityEngine.Texture2D rateIconTapped;
    private bool show_rate;
    
    public virtual void Start()
    {
        // The icon is 90x90 at width 1920 and 60x60 at 1280, 1440 and 1024; every other width
        // keeps the inset set in the editor.
        if (UnityEngine.Screen.width == 1920)
        {
            this.guiTexture.pixelInset = new UnityEngine.Rect(0, 0, 90f, 90f);
        }
        else
        {
            if (UnityEngine.Screen.width == 1280)
            {
                this.guiTexture.pixelInset = new UnityEngine.Rect(0, 0, 60, 60);
            }
            else
            {
                if (UnityEngine.Screen.width == 1440)
                {
                    this.guiTexture.pixelInset = new UnityEngine.Rect(0, 0, 60, 60);
                }
                else
                {
                    if (UnityEngine.Screen.width == 1024)
                    {
                        this.guiTexture.pixelInset = new UnityEngine.Rect(0, 0, 60, 60);
                    }
                }
            }
        }
    }
    
    public virtual void Update()
    {
        if (UnityEngine.Input.GetMouseButtonDown(0))
        {
            if (this.guiTexture.HitTest(UnityEngine.Input.mousePosition))
            {
                // DontRequireReceiver keeps the call silent if the found object has no
                // ShowRaterPopupJS method.
                UnityEngine.GameObject.Find("KTAppRater").SendMessage("ShowRaterPopupJS", UnityEngine.SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
