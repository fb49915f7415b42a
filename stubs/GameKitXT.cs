// Stand-in for the Game Center plug-in's component (U3DXT GameKit): the sign-in service is not
// rebuilt. Scripts only hold a reference to it, so it has no members.
namespace U3DXT.iOS.GameKit
{
    public class GameKitXT : UnityEngine.MonoBehaviour
    {
    }
}
