// Stand-in for Boo's runtime (the scripts converted from UnityScript call it): string joining only.
namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
	}
}
