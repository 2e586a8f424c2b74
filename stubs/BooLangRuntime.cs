// Stand-in for Boo.Lang.Runtime, the Boo runtime that UnityScript builds on (no NuGet package
// serves it): the one member the scripts call.
using System;

namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		// Converts a value to the given type, as a cast in UnityScript does.
		public static object Coerce (object value, Type toType) {
			return value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);
		}
	}
}
