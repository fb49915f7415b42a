// Stand-in for the Boo script runtime's helpers that the compiled scripts call (namespace
// Boo.Lang.Runtime), written from their callers: string building.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>Boo's `+` where the left side is a string: the right side's text is appended.</summary>
        public static string op_Addition(string lhs, object rhs) => lhs + rhs;
    }
}
