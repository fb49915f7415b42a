// Stand-in for the app-store rating prompt plug-in: the object named KTAppRater receives
// ShowRaterPopupJS by SendMessage. No store is asked; the request is only counted.
public class KTAppRater : UnityEngine.MonoBehaviour
{
    internal int popupRequests;

    public void ShowRaterPopupJS() => popupRequests++;
}
