/// <summary>
/// Resets the shared mission state on Awake: mission is 0, the vehicle is "uh60" and the location
/// is "carrier". Update then rewrites the vehicle and location every frame, so other scripts that
/// read them always see "uh60" and "carrier" while this component updates.
/// </summary>
[System.Serializable]
public class Mission1 : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture2D guiMission1;

    public UnityEngine.Texture2D guiTapped;

    [System.NonSerialized]
    public static int mission;

    [System.NonSerialized]
    public static int airshow;

    public UnityEngine.AudioClip click;

    [System.NonSerialized]
    public static string vehicle;

    [System.NonSerialized]
    public static string location;

    public virtual void Awake()
    {
        vehicle = "uh60";
        location = "carrier";
        // Zero matches no mission code in Menu_controls.Update, so a simulation launch loads
        // nothing until another script sets a code.
        mission = 0;
        // Turning this off skips GUILayout setup for this MonoBehaviour.
        this.useGUILayout = false;
        UnityEngine.PlayerPrefs.GetString("vehicle");
        UnityEngine.PlayerPrefs.GetString("location");
    }

    public virtual void Update()
    {
        vehicle = "uh60";
        location = "carrier";
    }
}
