// Stand-in for the Boo script runtime's helpers that the compiled scripts call (namespace
// Boo.Lang.Runtime), written from their callers: string building and loose equality.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>Boo's `+` where the left side is a string: the right side's text is appended.</summary>
        public static string op_Addition(string lhs, object rhs) => lhs + rhs;

        /// <summary>Boo's `==`: two nulls are equal, otherwise the left side's Equals decides.</summary>
        public static bool EqualityOperator(object lhs, object rhs) => lhs == null ? rhs == null : lhs.Equals(rhs);
    }
}
