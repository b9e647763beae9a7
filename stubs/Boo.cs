// Stand-in for the Boo runtime's RuntimeServices, which UnityScript's compiled code calls: only the
// members that src/123.cs calls.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        // A null operand adds as empty, as in string concatenation.
        public static string op_Addition(object lhs, string rhs) => lhs + rhs;

        // A destroyed engine object equals null, as with the engine's own equality.
        public static bool EqualityOperator(object lhs, object rhs) => Equals(Live(lhs), Live(rhs));

        private static object Live(object value) => value is UnityEngine.Object engineObject && engineObject.destroyed ? null : value;

        public static object Coerce(object value, System.Type toType) => toType.IsInstanceOfType(value) ? value : System.Convert.ChangeType(value, toType);

        public static float UnboxSingle(object value) => System.Convert.ToSingle(value);
    }
}
