// Stand-in for UnityScript.Lang, the UnityScript runtime (no NuGet package serves it). The scripts
// only import the namespace, so it holds one empty class for the namespace to exist.
namespace UnityScript.Lang {
	public static class UnityBuiltins {}
}
