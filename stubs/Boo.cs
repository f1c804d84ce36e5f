// Stand-in for the namespaces that the scripts name in their using lines and do not use: Boo's
// runtime, Unity's UI and UnityScript's library. Empty, as nothing in them is called.
namespace Boo.Lang.Runtime
{
}

namespace UnityEngine.UI
{
}

namespace UnityScript.Lang
{
}
