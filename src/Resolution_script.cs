/// <summary>
/// On the first Update, loads the main menu scene: Main_menu_LO when lowRes is true and Main_menu
/// otherwise. Nothing loads while Application.genuine is false. Awake clears lowRes and sets the
/// PlayerPrefs key Levels_open to 0.
/// </summary>
[System.Serializable]
public class Resolution_script : UnityEngine.MonoBehaviour
{
    [System.NonSerialized]
    public static bool lowRes;
    [System.NonSerialized]
    public static bool newIpadRes;
    [System.NonSerialized]
    public static bool ipad3;
    
    public virtual void Awake()
    {
        lowRes = false;
        UnityEngine.PlayerPrefs.SetInt("Levels_open", 0);
    }
    
    public virtual void Update()
    {
        if (!UnityEngine.Application.genuine)
        {
            return;
        }
        if (lowRes == true)
        {
            UnityEngine.Application.LoadLevel("Main_menu_LO");
        }
        else
        {
            UnityEngine.Application.LoadLevel("Main_menu");
        }
    }
    
    /// <summary>
    /// LOres and HIres load the same two scenes after a 1 second wait.
    /// </summary>
    public virtual System.Collections.IEnumerator LOres()
    {
        yield return new UnityEngine.WaitForSeconds(1);
        UnityEngine.Application.LoadLevel("Main_menu_LO");
        yield return null;
    }
    
    public virtual System.Collections.IEnumerator HIres()
    {
        yield return new UnityEngine.WaitForSeconds(1);
        UnityEngine.Application.LoadLevel("Main_menu");
        yield return null;
    }
}
