// Stand-in for the UnityScript runtime's array helper that the compiled scripts call, written from
// its caller: an array's length.
namespace UnityScript.Lang
{
    public static class Extensions
    {
        public static int get_length(System.Array array) => array.Length;
    }
}
