// Stand-in for Boo's runtime, not its code: the one helper the converted scripts call.
// The empty namespaces below stand for Unity's UI and UnityScript's library, which the scripts
// name in their using lines and do not use.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>UnityScript's + on a string: concatenation.</summary>
        public static string op_Addition(string lhs, object rhs) => lhs + rhs;
    }
}

namespace UnityEngine.UI
{
}

namespace UnityScript.Lang
{
}
