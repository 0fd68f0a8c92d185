// Stands in for the engine's Boo.Lang and UnityScript.Lang libraries: the scripts import both
// namespaces and use no member of them, so each holds one empty placeholder.
namespace Boo.Lang
{
	internal static class Placeholder { }
}

namespace UnityScript.Lang
{
	internal static class Placeholder { }
}
