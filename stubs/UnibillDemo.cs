// Stand-in for the billing plug-in's demo component: it holds the flag that the menu buttons set
// when a game starts, and sells nothing.
public class UnibillDemo : UnityEngine.MonoBehaviour
{
    public static bool game_started;
}
