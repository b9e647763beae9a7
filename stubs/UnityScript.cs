// Stand-in for UnityScript's dynamic Array: a list of objects with a length.
namespace UnityScript.Lang
{
    public class Array : System.Collections.Generic.List<object>
    {
        public int length => Count;
    }
}
