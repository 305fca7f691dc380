// Stand-in for the Boo.Lang runtime library (no registry serves it): only what the scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// The string followed by the value: "Level" and 7 give "Level7".
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}
